/*
 * Registers both view models in the SimpleIoc default container and exposes them as properties.
 * SimpleIoc creates each instance on first request and then returns that same object, so every
 * binding to Main shares one view model.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
namespace ClassManagement.ViewModel
{
    public class ViewModelLocator
    {
        public ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(()=>SimpleIoc.Default);

            SimpleIoc.Default.Register<MainViewModel>();
            SimpleIoc.Default.Register<LoginViewModel>();
        }
        public MainViewModel Main => ServiceLocator.Current.GetInstance<MainViewModel>();

        public static void Cleanup()
        {

        }
        public LoginViewModel  Login => ServiceLocator.Current.GetInstance<LoginViewModel>();
    }
}
