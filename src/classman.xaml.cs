/*
 * Shows a WPF window that adds, deletes, searches and edits class rows in a SQL Server database
 * through LINQ to SQL, and defines the table, result and context mappings it relies on. Each
 * button handler reads the text boxes and hands ShowRows a job. The job either calls a stored
 * procedure or changes a tracked classMan row, then returns rows for the clasDG grid. ShowRows
 * opens a new DataClasses1DataContext for every click and disposes it when the job returns, so
 * nothing but the grid's contents carries over between clicks. The teacher, classMan and std
 * classes map tables with change notification. The classes whose names end in Result are untracked
 * shapes for procedure result sets.
 */
using System;
using System.Collections;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ClassManagement
{
    /// <summary>
    /// Interaction logic for classman.xaml
    /// </summary>
    public partial class classWindow : Window
    {
        public classWindow()
        {
            // InitializeComponent loads the XAML and creates the named controls (cid, cname,
            // cCost, clasDG and the rest) that the handlers read; they are null until it runs.
            InitializeComponent();
        }


        /// <summary>
        /// Runs one job on a new context and shows the rows it gives in clasDG. A Class ID or Cost
        /// that is not a number, or an error from the database, is shown in a message box.
        /// </summary>
        private void ShowRows(Func<DataClasses1DataContext, IEnumerable> job)
        {
            try
            {
                // The context is disposed as soon as the job returns, so a job must hand back a
                // materialized list. A lazy query or procedure result left for the grid to
                // enumerate later would run against a disposed context.
                using (var db = new DataClasses1DataContext())
                {
                    // Assigned only when the job finishes; if it throws, the grid keeps the rows
                    // from the previous click.
                    clasDG.ItemsSource = job(db);
                }
            }
            catch (Exception ex)
            {
                // Every exception from the job lands here with the window title as caption:
                // FormatException or OverflowException from int.Parse and double.Parse,
                // InvalidOperationException from Single, and SqlException from the database.
                MessageBox.Show(ex.Message, Title);
            }
        }

        /// <summary>
        /// Adds a class from the five text boxes through the classAdd procedure, then shows the
        /// whole classMan table.
        /// </summary>
        private void clasBtn_Click(object sender, RoutedEventArgs e)
        {
            ShowRows(db =>
            {
                // Arguments are evaluated left to right, so a bad Class ID fails before Cost is
                // parsed, and neither failure reaches the database: cid "12" with cCost "abc"
                // leaves the grid unchanged. double.Parse follows the current culture, so whether
                // "12.5" or "12,5" parses depends on it. The procedure's int return value is
                // ignored.
                db.classAdd(int.Parse(cid.Text), cname.Text, daysAndTime.Text, cpname.Text, double.Parse(cCost.Text));
                // Reads the table back from the database instead of echoing the input, so the grid
                // shows what the procedure actually stored.
                return db.classMans.ToList();
            });
        }

        /// <summary>
        /// Deletes through the calssDel procedure by the Id in the Class ID box, then shows the
        /// whole table.
        /// </summary>
        private void clasDel_Click(object sender, RoutedEventArgs e)
        {
            ShowRows(db =>
            {
                // The parsed Id is the procedure's only argument; its int return value is ignored.
                db.calssDel(int.Parse(cid.Text));
                return db.classMans.ToList();
            });
        }

        /// <summary>
        /// Unlike the other handlers, the grid here receives classSearchResult objects rather than
        /// classMan rows.
        /// </summary>
        private void clasSrch_Click(object sender, RoutedEventArgs e)
        {
            // The procedure's result can be read once, so it is copied into a list.
            ShowRows(db => db.classSearch(int.Parse(cid.Text)).ToList());
        }


        /// <summary>
        /// Edits the class whose Id is in the Class ID box, copying every other text box into it.
        /// </summary>
        private void clasEdt_Click(object sender, RoutedEventArgs e)
        {
            // There is no edit procedure: the row with that Id is changed through the table.
            ShowRows(db =>
            {
                // Both numbers are parsed before the query, so bad input stops the edit before any
                // database work.
                int id = int.Parse(cid.Text);
                double cost = double.Parse(cCost.Text);
                // Single throws when no row has that Id; Id is the primary key, so two matches
                // cannot occur. The row is tracked by this context, which is what lets
                // SubmitChanges write it.
                classMan row = db.classMans.Single(c => c.Id == id);
                // Each setter raises its change events only when the value differs, so fields
                // given their current value are not marked modified.
                row.name = cname.Text;
                row.pname = cpname.Text;
                row.dayandtime = daysAndTime.Text;
                // The double converts implicitly to the nullable cost, so this edit never stores
                // null.
                row.cost = cost;
                // Sends an UPDATE for the changed columns of the tracked row, and nothing when no
                // column changed. It must run before ShowRows disposes the context.
                db.SubmitChanges();
                // The context's identity cache returns the same tracked object for the edited row,
                // so the grid shows its new values.
                return db.classMans.ToList();
            });
        }


    }






    #region table mapping

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.teacher")]
	public partial class teacher : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging raise on this type, so no event-args object is
		/// allocated per change; it carries an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		/// <summary>
		/// Backing field named by the Storage attribute; LINQ to SQL writes it directly when
		/// loading a row, so materializing raises no change events.
		/// </summary>
		private string _pname;

		private string _cellPhone;

		private string _taxNum;

		/// <summary>
		/// Bodiless partial declarations; calls to partial methods with no implementation are
		/// removed at compile time, so these hooks cost nothing unless another part of the class
		/// supplies them.
		/// </summary>
		partial void OnCreated();
		partial void OnpnameChanging(string value);
		partial void OnpnameChanged();
		partial void OncellPhoneChanging(string value);
		partial void OncellPhoneChanged();
		partial void OntaxNumChanging(string value);
		partial void OntaxNumChanged();

		public teacher()
		{
			OnCreated();
		}

		/// <summary>
		/// The table's primary key, a NOT NULL VarChar(50), so a null pname cannot be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pname", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string pname
		{
			get
			{
				return this._pname;
			}
			set
			{
				// Assigning an equal value falls through with no hooks or events, so the entity is
				// not marked changed.
				if ((this._pname != value))
				{
					this.OnpnameChanging(value);
					// Raised before the field changes so a tracking DataContext can record the
					// original value; raising it after the assignment would let the old value be
					// lost.
					this.SendPropertyChanging();
					this._pname = value;
					// Raised after the assignment with the property name so bound views can
					// refresh that column.
					this.SendPropertyChanged("pname");
					this.OnpnameChanged();
				}
			}
		}

		/// <summary>
		/// NChar is fixed length, so a shorter value comes back padded with trailing spaces:
		/// "12345" reads back as "12345" followed by six spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cellPhone", DbType="NChar(11)")]
		public string cellPhone
		{
			get
			{
				return this._cellPhone;
			}
			set
			{
				if ((this._cellPhone != value))
				{
					this.OncellPhoneChanging(value);
					this.SendPropertyChanging();
					this._cellPhone = value;
					this.SendPropertyChanged("cellPhone");
					this.OncellPhoneChanged();
				}
			}
		}

		/// <summary>
		/// Nullable NChar(50); like cellPhone it returns padded to its full length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taxNum", DbType="NChar(50)")]
		public string taxNum
		{
			get
			{
				return this._taxNum;
			}
			set
			{
				if ((this._taxNum != value))
				{
					this.OntaxNumChanging(value);
					this.SendPropertyChanging();
					this._taxNum = value;
					this.SendPropertyChanged("taxNum");
					this.OntaxNumChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Checks for null because the event has no subscribers until something attaches; protected
		/// virtual lets a subclass change how it is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the changing event, this one allocates new args per raise because it carries the
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.classMan")]
	public partial class classMan : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared args and setter pattern as teacher: hook, changing event, store, changed
		/// event, hook.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _Id;

		private string _name;

		private string _dayandtime;

		private string _pname;

		/// <summary>
		/// Nullable because the Float cost column allows NULL.
		/// </summary>
		private System.Nullable<double> _cost;

		partial void OnCreated();
		partial void OnIdChanging(int value);
		partial void OnIdChanged();
		partial void OnnameChanging(string value);
		partial void OnnameChanged();
		partial void OndayandtimeChanging(string value);
		partial void OndayandtimeChanged();
		partial void OnpnameChanging(string value);
		partial void OnpnameChanged();
		partial void OncostChanging(System.Nullable<double> value);
		partial void OncostChanged();

		public classMan()
		{
			OnCreated();
		}

		/// <summary>
		/// Primary key without IsDbGenerated, so the database does not assign it; clasBtn passes
		/// the Class ID box value to classAdd.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}

		/// <summary>
		/// NChar(30) NOT NULL, so "Math" reads back followed by 26 spaces and a null name cannot be
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NChar(30) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}

		/// <summary>
		/// Fixed-length NChar(100), returned padded to 100 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dayandtime", DbType="NChar(100) NOT NULL", CanBeNull=false)]
		public string dayandtime
		{
			get
			{
				return this._dayandtime;
			}
			set
			{
				if ((this._dayandtime != value))
				{
					this.OndayandtimeChanging(value);
					this.SendPropertyChanging();
					this._dayandtime = value;
					this.SendPropertyChanged("dayandtime");
					this.OndayandtimeChanged();
				}
			}
		}

		/// <summary>
		/// A nullable NVarChar(50), unlike teacher's VarChar(50) key of the same name; the mapping
		/// declares no association between the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pname", DbType="NVarChar(50)")]
		public string pname
		{
			get
			{
				return this._pname;
			}
			set
			{
				if ((this._pname != value))
				{
					this.OnpnameChanging(value);
					this.SendPropertyChanging();
					this._pname = value;
					this.SendPropertyChanged("pname");
					this.OnpnameChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cost", DbType="Float")]
		public System.Nullable<double> cost
		{
			get
			{
				return this._cost;
			}
			set
			{
				// Nullable comparison: null differs from any number and equals another null, so
				// setting null twice raises nothing the second time.
				if ((this._cost != value))
				{
					this.OncostChanging(value);
					this.SendPropertyChanging();
					this._cost = value;
					this.SendPropertyChanged("cost");
					this.OncostChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.std")]
	public partial class std : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		/// <summary>
		/// Primary key as NChar(10), so a stdnum of "123" is stored and read back as "123" followed
		/// by seven spaces.
		/// </summary>
		private string _stdnum;

		private string _stdname;

		private string _phone;

		private string _major;

		partial void OnCreated();
		partial void OnstdnumChanging(string value);
		partial void OnstdnumChanged();
		partial void OnstdnameChanging(string value);
		partial void OnstdnameChanged();
		partial void OnphoneChanging(string value);
		partial void OnphoneChanged();
		partial void OnmajorChanging(string value);
		partial void OnmajorChanged();

		public std()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stdnum", DbType="NChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string stdnum
		{
			get
			{
				return this._stdnum;
			}
			set
			{
				if ((this._stdnum != value))
				{
					this.OnstdnumChanging(value);
					this.SendPropertyChanging();
					this._stdnum = value;
					this.SendPropertyChanged("stdnum");
					this.OnstdnumChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stdname", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string stdname
		{
			get
			{
				return this._stdname;
			}
			set
			{
				if ((this._stdname != value))
				{
					this.OnstdnameChanging(value);
					this.SendPropertyChanging();
					this._stdname = value;
					this.SendPropertyChanged("stdname");
					this.OnstdnameChanged();
				}
			}
		}

		/// <summary>
		/// NOT NULL here, whereas teacher's cellPhone of the same size allows null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone", DbType="NChar(11) NOT NULL", CanBeNull=false)]
		public string phone
		{
			get
			{
				return this._phone;
			}
			set
			{
				if ((this._phone != value))
				{
					this.OnphoneChanging(value);
					this.SendPropertyChanging();
					this._phone = value;
					this.SendPropertyChanged("phone");
					this.OnphoneChanged();
				}
			}
		}

		/// <summary>
		/// The only nullable column of std.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_major", DbType="NChar(25)")]
		public string major
		{
			get
			{
				return this._major;
			}
			set
			{
				if ((this._major != value))
				{
					this.OnmajorChanging(value);
					this.SendPropertyChanging();
					this._major = value;
					this.SendPropertyChanged("major");
					this.OnmajorChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	#endregion

	#region Search Result classes

	/// <summary>
	/// Plain holder for a row of the teachSelectAll result: no change events and no key, so no
	/// context tracks it.
	/// </summary>
	public class teachSelectAllResult
	{
		
		private string _pname;
		
		private string _cellPhone;
		
		private string _taxNum;
		
		public teachSelectAllResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pname", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string pname
		{
			get
			{
				return this._pname;
			}
			set
			{
				// The equality check only skips a store of the same value; nothing else happens in
				// any of these setters.
				if ((this._pname != value))
				{
					this._pname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cellPhone", DbType="NChar(11)")]
		public string cellPhone
		{
			get
			{
				return this._cellPhone;
			}
			set
			{
				if ((this._cellPhone != value))
				{
					this._cellPhone = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taxNum", DbType="NChar(50)")]
		public string taxNum
		{
			get
			{
				return this._taxNum;
			}
			set
			{
				if ((this._taxNum != value))
				{
					this._taxNum = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row shape returned by teacherSearch; same columns as teacher, without tracking.
	/// </summary>
	public class teacherSearchResult
	{
		
		private string _pname;
		
		private string _cellPhone;
		
		private string _taxNum;
		
		public teacherSearchResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pname", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string pname
		{
			get
			{
				return this._pname;
			}
			set
			{
				if ((this._pname != value))
				{
					this._pname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cellPhone", DbType="NChar(11)")]
		public string cellPhone
		{
			get
			{
				return this._cellPhone;
			}
			set
			{
				if ((this._cellPhone != value))
				{
					this._cellPhone = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taxNum", DbType="NChar(50)")]
		public string taxNum
		{
			get
			{
				return this._taxNum;
			}
			set
			{
				if ((this._taxNum != value))
				{
					this._taxNum = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Same columns as classMan, but untracked, so a change to one of these objects is never
	/// written back to the database.
	/// </summary>
	public class classSearchResult
	{
		
		private int _Id;
		
		private string _name;
		
		private string _dayandtime;
		
		private string _pname;
		
		private System.Nullable<double> _cost;
		
		public classSearchResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL")]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NChar(30) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this._name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dayandtime", DbType="NChar(100) NOT NULL", CanBeNull=false)]
		public string dayandtime
		{
			get
			{
				return this._dayandtime;
			}
			set
			{
				if ((this._dayandtime != value))
				{
					this._dayandtime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pname", DbType="NVarChar(50)")]
		public string pname
		{
			get
			{
				return this._pname;
			}
			set
			{
				if ((this._pname != value))
				{
					this._pname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cost", DbType="Float")]
		public System.Nullable<double> cost
		{
			get
			{
				return this._cost;
			}
			set
			{
				if ((this._cost != value))
				{
					this._cost = value;
				}
			}
		}
	}

	/// <summary>
	/// Row shape returned by studSearch; same columns as std, without tracking.
	/// </summary>
	public class studSearchResult
	{
		
		private string _stdnum;
		
		private string _stdname;
		
		private string _phone;
		
		private string _major;
		
		public studSearchResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stdnum", DbType="NChar(10) NOT NULL", CanBeNull=false)]
		public string stdnum
		{
			get
			{
				return this._stdnum;
			}
			set
			{
				if ((this._stdnum != value))
				{
					this._stdnum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stdname", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string stdname
		{
			get
			{
				return this._stdname;
			}
			set
			{
				if ((this._stdname != value))
				{
					this._stdname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone", DbType="NChar(11) NOT NULL", CanBeNull=false)]
		public string phone
		{
			get
			{
				return this._phone;
			}
			set
			{
				if ((this._phone != value))
				{
					this._phone = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_major", DbType="NChar(25)")]
		public string major
		{
			get
			{
				return this._major;
			}
			set
			{
				if ((this._major != value))
				{
					this._major = value;
				}
			}
		}
	}

	/// <summary>
	/// Same shape as teacherSearchResult, returned by teacherSearch1.
	/// </summary>
	public class teacherSearchResult1
	{
		
		private string _pname;
		
		private string _cellPhone;
		
		private string _taxNum;
		
		public teacherSearchResult1()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pname", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string pname
		{
			get
			{
				return this._pname;
			}
			set
			{
				if ((this._pname != value))
				{
					this._pname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cellPhone", DbType="NChar(11)")]
		public string cellPhone
		{
			get
			{
				return this._cellPhone;
			}
			set
			{
				if ((this._cellPhone != value))
				{
					this._cellPhone = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taxNum", DbType="NChar(50)")]
		public string taxNum
		{
			get
			{
				return this._taxNum;
			}
			set
			{
				if ((this._taxNum != value))
				{
					this._taxNum = value;
				}
			}
		}
	}

	/// <summary>
	/// Same shape as teachSelectAllResult, returned by teachSelectAll1.
	/// </summary>
	public class teachSelectAllResult1
	{
		
		private string _pname;
		
		private string _cellPhone;
		
		private string _taxNum;
		
		public teachSelectAllResult1()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pname", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string pname
		{
			get
			{
				return this._pname;
			}
			set
			{
				if ((this._pname != value))
				{
					this._pname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cellPhone", DbType="NChar(11)")]
		public string cellPhone
		{
			get
			{
				return this._cellPhone;
			}
			set
			{
				if ((this._cellPhone != value))
				{
					this._cellPhone = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taxNum", DbType="NChar(50)")]
		public string taxNum
		{
			get
			{
				return this._taxNum;
			}
			set
			{
				if ((this._taxNum != value))
				{
					this._taxNum = value;
				}
			}
		}
	}

	#endregion
	#region DataContext

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="clsDB")]
	public class DataClasses1DataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Built once and shared by the constructors that don't take one, so the attribute mapping
		/// is read from the types once rather than per context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// The constructor ShowRows uses; the connection string comes from the application
		/// settings.
		/// </summary>
		public DataClasses1DataContext() : 
				base(global::ClassManagement.Properties.Settings.Default.clsDBConnectionString, mappingSource)
		{
		}
		
		public DataClasses1DataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public DataClasses1DataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// The given mapping source replaces the shared attribute mapping for this instance only.
		/// </summary>
		public DataClasses1DataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public DataClasses1DataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// GetTable returns this context's table for the type on each access, so queries through
		/// the property share one identity cache.
		/// </summary>
		public System.Data.Linq.Table<std> stds
		{
			get
			{
				return this.GetTable<std>();
			}
		}
		
		public System.Data.Linq.Table<teacher> teachers
		{
			get
			{
				return this.GetTable<teacher>();
			}
		}
		
		public System.Data.Linq.Table<classMan> classMans
		{
			get
			{
				return this.GetTable<classMan>();
			}
		}
		
		/// <summary>
		/// ExecuteMethodCall reads this method's Function and Parameter attributes to name the
		/// procedure and type its parameters; the procedure's return code becomes ReturnValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.teachAdd")]
		public int teachAdd([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string pname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(11)")] string cell, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(50)")] string taxnum)
		{
			// GetCurrentMethod must be called in the wrapper itself; inside a helper it would
			// return the helper, whose attributes do not describe the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pname, cell, taxnum);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.teachSelectAll")]
		public ISingleResult<teachSelectAllResult> teachSelectAll()
		{
			// The result can be enumerated once and reads through this context's connection, so it
			// must be consumed before the context is disposed.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<teachSelectAllResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.teacherSearch")]
		public ISingleResult<teacherSearchResult> teacherSearch([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string pname)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pname);
			return ((ISingleResult<teacherSearchResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.teacherDel")]
		public int teacherDel([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string pname)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pname);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// A null argument is sent as SQL NULL; clasDel always passes a parsed int.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.calssDel")]
		public int calssDel([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> param1)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), param1);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// clasBtn fills these from cid, cname, daysAndTime, cpname and cCost; any nullable
		/// argument passed as null goes to the procedure as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.classAdd")]
		public int classAdd([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(30)")] string name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(100)")] string daysAndTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string pname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> cost)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id, name, daysAndTime, pname, cost);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.classSearch")]
		public ISingleResult<classSearchResult> classSearch([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> param1)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), param1);
			// The cast fails unless the procedure's result set matches classSearchResult's mapped
			// columns.
			return ((ISingleResult<classSearchResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// All four parameters are fixed-length NChar, matching the std columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.studADD")]
		public int studADD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(10)")] string stdNum, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(20)")] string stdname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(11)")] string phone, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(25)")] string major)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), stdNum, stdname, phone, major);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.studDel")]
		public int studDel([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(10)")] string studNum)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), studNum);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns rows as studSearchResult; like every ISingleResult here it is read once.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.studSearch")]
		public ISingleResult<studSearchResult> studSearch([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(10)")] string studNum)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), studNum);
			return ((ISingleResult<studSearchResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Calls the same dbo.teachAdd procedure with the same parameters as teachAdd; only the
		/// method name differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.teachAdd")]
		public int teachAdd1([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string pname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(11)")] string cell, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(50)")] string taxnum)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pname, cell, taxnum);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same procedure and parameter as teacherDel.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.teacherDel")]
		public int teacherDel1([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string pname)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pname);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same procedure as teacherSearch, but the rows come back as teacherSearchResult1.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.teacherSearch")]
		public ISingleResult<teacherSearchResult1> teacherSearch1([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string pname)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pname);
			return ((ISingleResult<teacherSearchResult1>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same procedure as teachSelectAll, returning teachSelectAllResult1 rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.teachSelectAll")]
		public ISingleResult<teachSelectAllResult1> teachSelectAll1()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<teachSelectAllResult1>)(result.ReturnValue));
		}
	}

	#endregion
}
