using System;
using System.IO;
using Android.App;
using Android.Widget;
using Xunit;

namespace XamarinTest1.Tests {
    // Starts MainActivity as a device does and taps its views. The stand-in device's screen is the
    // console, so every test that reads it stays in this one class.
    public class MainActivityTests : IDisposable {
        /// <summary>
        /// Tap returns the whole log since construction, not only the latest tap's output, so
        /// Contains checks also match earlier lines.
        /// </summary>
        private readonly StringWriter screen = new StringWriter();
        private readonly string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly MainActivity activity;

        public MainActivityTests() {
            // Both are set before Launch so anything OnCreate prints or writes goes to this test's
            // log and folder.
            Console.SetOut(screen);
            Environment.SetEnvironmentVariable("ANDROID_APP_DATA", data);
            activity = Activity.Launch<MainActivity>();
        }

        public void Dispose() {
            // The folder exists only if the app called GetDir, which creates it.
            if (Directory.Exists(data)) {
                Directory.Delete(data, true);
            }
        }

        private string Tap(int id) {
            // FindViewById returns null for an id the layout lacks, so a wrong id fails here with
            // NullReferenceException.
            activity.FindViewById(id).PerformClick();
            return screen.ToString();
        }

        private string TextOf(int id) {
            return activity.FindViewById<TextView>(id).Text;
        }

        [Fact]
        public void MainScreenOpensFromTheMainLayout() {
            // OnCreate has hooked up every button; the layout gives them their texts.
            Assert.Equal("SMS", TextOf(Resource.Id.smsButton));
            Assert.IsType<EditText>(activity.FindViewById(Resource.Id.txtPhoneNumber));
        }

        [Theory]
        [InlineData(Resource.Id.cpuButton, "CPU")]
        [InlineData(Resource.Id.memoryButton, "MEM")]
        public void WorkloadButtonShowsItsMilliseconds(int id, string name) {
            Tap(id);
            Assert.Matches("^" + name + @" Result : \d+$", TextOf(id));
        }

        [Fact]
        public void DiskButtonAppendsToTheFileAndShowsItsMilliseconds() {
            string file = Path.Combine(data, "app_myFile", "xamarinUser.txt");
            Tap(Resource.Id.diskButton);
            // Going from 68000000 to 136000000 bytes shows that the second tap appends to the file
            // instead of replacing it.
            Assert.Equal(68000000, new FileInfo(file).Length);
            Tap(Resource.Id.diskButton);
            Assert.Equal(136000000, new FileInfo(file).Length);
            Assert.Matches(@"^DISK Result : \d+$", TextOf(Resource.Id.diskButton));
        }

        [Fact]
        public void DiskButtonShowsTheErrorDialogWhenTheFileCannotBeOpened() {
            // A directory at the file's path makes FileStream fail, which FileOutputStream
            // rethrows as FileNotFoundException.
            Directory.CreateDirectory(Path.Combine(data, "app_myFile", "xamarinUser.txt"));
            Assert.Contains("[Dialog] 에러: ", Tap(Resource.Id.diskButton));
            Assert.Equal("DISK", TextOf(Resource.Id.diskButton));
        }

        [Fact]
        public void DialogButtonOpensTheDialog() {
            Assert.Contains("[Dialog] 알림: 홍길동 대화상자", Tap(Resource.Id.dialogButton));
        }

        [Fact]
        public void NotifyButtonPostsNotificationOneThatOpensTheBlog() {
            // The 48x48 size is the width and height that BitmapFactory reads from the drawable
            // PNG's header.
            Assert.Contains("[Notification 1] BasicNotifications Sample | Time to learn about notifications!"
                + " | Tap to view documentation about notifications. | small icon " + Resource.Drawable.ic_stat_notification
                + " | large icon 48x48 | tap: android.intent.action.VIEW http://blog.example | auto-cancel True", Tap(Resource.Id.notifyButton));
        }

        [Fact]
        public void SmsButtonTextsTheTypedNumberAndConfirms() {
            activity.FindViewById<EditText>(Resource.Id.txtPhoneNumber).Text = "01012345678";
            string shown = Tap(Resource.Id.smsButton);
            Assert.Contains("[SMS] to 01012345678: 문자 X Test message", shown);
            Assert.Contains("[Dialog] 발송완료: 문자 X Test message", shown);
        }

        [Fact]
        public void SmsButtonWithNoNumberOpensTheErrorDialog() {
            // Nothing is typed, so the number field keeps its layout text; SendTextMessage rejects
            // an empty destination, and its message appears in the dialog.
            string shown = Tap(Resource.Id.smsButton);
            Assert.DoesNotContain("[SMS]", shown);
            Assert.Contains("[Dialog] 에러: Invalid destinationAddress", shown);
        }
    }
}
