// Stand-in for the phone's platform: starts the app, answers its alerts and taps the buttons named on the command line.
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace BRA
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            PlatformServices.Init();
            var page = new App().MainPage;
            page.IsPlatformEnabled = true;
            MessagingCenter.Subscribe<Page, AlertArguments>(page, Page.AlertSignalName, (sender, alert) =>
            {
                Console.WriteLine("Alert: " + alert.Title + " | " + alert.Message + " | " + alert.Cancel);
                alert.SetResult(false);
            }, page);
            foreach (var name in args)
            {
                page.FindByName<Button>(name).SendClicked();
                Console.WriteLine(name + ": " + string.Join(" | ", page.Descendants().OfType<Label>().Select(label => label.Text)));
            }
        }
    }
}
