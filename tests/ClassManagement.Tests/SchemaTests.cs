/*
 * These tests use reflection to check that clsDB.sql creates every stored procedure and table the
 * LINQ to SQL data context maps, with matching types. Sql is read once from Database/clsDB.sql
 * beside the test output. Block finds the first regex match in that text and returns its first
 * group, failing with the pattern when nothing matches. The tests then match each parameter
 * against a procedure header and each column against a table body.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace ClassManagement.Tests
{
    /// <summary>
    /// No SQL Server runs here: the class screen's mapping is checked against clsDB.sql instead.
    /// </summary>
    public class SchemaTests
    {
        /// <summary>
        /// Being a static field, the file is read once, when the class is first used.
        /// </summary>
        private static readonly string Sql = File.ReadAllText(
            Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Database", "clsDB.sql"));

        private static string Block(string pattern)
        {
            // Singleline lets the lazy .*? span lines but stop at the first terminator, so only
            // the header or the table body is captured.
            Match match = Regex.Match(Sql, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Assert.True(match.Success, "clsDB.sql lacks " + pattern);
            return match.Groups[1].Value;
        }

        [Fact]
        public void ClsDB_creates_each_procedure_of_the_data_context_with_its_parameters()
        {
            foreach (MethodInfo method in typeof(DataClasses1DataContext).GetMethods())
            {
                var function = method.GetCustomAttribute<FunctionAttribute>();
                // Methods without a FunctionAttribute, such as those inherited from DataContext,
                // are skipped.
                if (function == null) continue;
                // The \b after the name keeps, for example, GetCls from matching GetClsAll; the
                // header runs up to the first whole word AS.
                string header = Block(@"CREATE OR ALTER PROCEDURE " + Regex.Escape(function.Name) + @"\b(.*?)\bAS\b");
                foreach (ParameterInfo parameter in method.GetParameters())
                {
                    string type = parameter.GetCustomAttribute<ParameterAttribute>().DbType;
                    // Each parameter must appear as @name, then its DbType, then a comma or the
                    // end of the header; for example, "@id Int," meets DbType Int.
                    Assert.Matches(new Regex("@" + parameter.Name + @"\s+" + Regex.Escape(type) + @"\s*(,|$)", RegexOptions.IgnoreCase), header);
                }
            }
        }

        [Fact]
        public void ClsDB_creates_each_table_of_the_data_context_with_its_columns()
        {
            var entities = typeof(DataClasses1DataContext).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(Table<>))
                .Select(p => p.PropertyType.GetGenericArguments()[0]).ToList();
            // Exactly three Table<> properties are expected, so adding or removing one fails here.
            Assert.Equal(3, entities.Count);
            foreach (var entity in entities)
            {
                // The body runs to the first ");", so sized types like NVarChar(50), which close
                // with ")," inside the body, do not end it early.
                string table = Block(@"CREATE TABLE " + Regex.Escape(entity.GetCustomAttribute<TableAttribute>().Name) + @"\s*\((.*?)\);");
                foreach (PropertyInfo property in entity.GetProperties())
                {
                    string type = property.GetCustomAttribute<ColumnAttribute>().DbType;
                    // " NOT NULL" is nine characters long, so "Int NOT NULL" leaves "Int" as the
                    // column type; Regex.Escape then escapes the parentheses of sized types.
                    bool notNull = type.EndsWith(" NOT NULL");
                    string column = Regex.Escape(notNull ? type.Substring(0, type.Length - 9) : type);
                    // Multiline makes ^ and $ apply per line, so each column must sit on its own
                    // line. A nullable column may be followed only by an optional comma. Every
                    // public property counts as a column and so needs a ColumnAttribute.
                    Assert.Matches(new Regex(@"^\s*" + property.Name + @"\s+" + column + (notNull ? @"\s+NOT NULL" : @"\s*,?\s*$"),
                        RegexOptions.IgnoreCase | RegexOptions.Multiline), table);
                }
            }
        }
    }
}
