/*
 * Application whose main page is a new MainPage built at construction.
 */
using Xamarin.Forms;

namespace BRA
{
    public class App : Application
    {
        public App()
        {
            MainPage = new MainPage();
        }
    }
}
