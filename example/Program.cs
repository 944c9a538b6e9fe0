// Does the device's part of running XamarinTest1: starts MainActivity as Android does, shows its
// screen, and hands on the taps and typing read from standard input.
using System;
using System.Reflection;
using Android.App;
using Android.Widget;

namespace XamarinTest1.Example {
    public static class Program {
        /// <summary>
        /// Reads `tap id` and `type id text` lines until the input ends, showing the screen after each.
        /// </summary>
        public static void Main() {
            MainActivity activity = Activity.Launch<MainActivity>();
            ShowScreen(activity);
            string line;
            while ((line = Console.ReadLine()) != null) {
                string[] words = line.Split(new[] { ' ' }, 3);
                TextView view = activity.FindViewById<TextView>((int)typeof(Resource.Id).GetField(words[1]).GetValue(null));
                if (words[0] == "tap") {
                    view.PerformClick();
                } else if (words[0] == "type") {
                    view.Text = words[2];
                }
                ShowScreen(activity);
            }
        }

        private static void ShowScreen(Activity activity) {
            Console.WriteLine("--- screen ---");
            foreach (FieldInfo id in typeof(Resource.Id).GetFields()) {
                TextView view = activity.FindViewById<TextView>((int)id.GetValue(null));
                if (view != null) {
                    Console.WriteLine(id.Name + ": " + view.Text);
                }
            }
        }
    }
}
