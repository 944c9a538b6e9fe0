/*
 * A single screen of timed test buttons: OnCreate loads the Main layout, then wires each button to
 * a handler. Three handlers time a CPU, memory or disk loop with a Stopwatch and write the elapsed
 * milliseconds onto their own button. The others post a notification, send an SMS or open a popup.
 * Every failure is caught and shown through OpenDialogAction, which also shows the results of the
 * dialog and SMS buttons.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using System.Diagnostics; //stopwatch 사용
using System;
using Android.Views;
using Android.Content;
using Android.Net;
using Android.Graphics;
using Android.Telephony;
using Java.IO;

namespace XamarinTest1 {

    [Activity(Label = "XamarinTest1", MainLauncher = true, Icon = "@drawable/icon")]
    public class MainActivity : Activity {
        /// <summary>
        /// These are filled in OnCreate, and each timing handler writes its result into its own
        /// button's Text.
        /// </summary>
        private Button cpuButton;
        private Button memoryButton;
        private Button diskButton;
        private Button dialogButton;
        private Button notifyButton;
        private Button smsButton;

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main);

            // The lookups must follow SetContentView. Before the layout is inflated, FindViewById
            // finds no views, and the Click hookups below would fail.
            cpuButton = FindViewById<Button>(Resource.Id.cpuButton);
            memoryButton = FindViewById<Button>(Resource.Id.memoryButton);
            diskButton = FindViewById<Button>(Resource.Id.diskButton);
            dialogButton = FindViewById<Button>(Resource.Id.dialogButton);
            notifyButton = FindViewById<Button>(Resource.Id.notifyButton);
            smsButton = FindViewById<Button>(Resource.Id.smsButton);

            cpuButton.Click += CpuButton_Click;
            memoryButton.Click += MemoryButton_Click;
            diskButton.Click += DiskButton_Click;
            dialogButton.Click += DialogButton_Click;
            notifyButton.Click += NotifyButton_Click;
            smsButton.Click += SmsButton_Click;
        }

        #region Eventhandler : Click Method
        private void SmsButton_Click(object sender, EventArgs e) {
            SendSMS();
        }

        /// <summary>
        /// 알림 표시
        /// </summary>
        private void NotifyButton_Click(object sender, EventArgs e) {
            SendNotification();
        }

        /// <summary>
        /// 팝업창 
        /// </summary>
        private void DialogButton_Click(object sender, EventArgs e) {
            OpenDialogAction("알림", "홍길동 대화상자");
        }

        /// <summary>
        /// DISK 작업
        /// </summary>
        private void DiskButton_Click(object sender, EventArgs e) {
            // The time covers opening the stream and the million writes. It does not include
            // Close, because the watch stops first.
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            // File URL 및 이름 지정
            Java.IO.File file = new Java.IO.File(this.GetDir("myFile", Android.Content.FileCreationMode.Private).AbsolutePath + "/xamarinUser.txt");
            Java.IO.FileOutputStream fout = null;
            try {
                // The true flag appends, so the file keeps growing with each tap instead of being
                // rewritten.
                fout = new Java.IO.FileOutputStream(file, true);
                string str = "12345678901234567890123456789012567890123456789012345678901234567890";

                for (int i = 0; i < 1000000; i++) {
                    // ASCII gives one byte per character, so each tap adds a million copies of the
                    // string's length to the file.
                    fout.Write(System.Text.Encoding.ASCII.GetBytes(str));
                }

                stopWatch.Stop();
                fout.Close();

                diskButton.Text = "DISK Result : " + stopWatch.ElapsedMilliseconds.ToString();
            } catch (FileNotFoundException e1) {
                OpenDialogAction("에러", e1.Message);
            } catch (IOException e1) {
                OpenDialogAction("에러", e1.Message);
            } catch (Exception error) {
                OpenDialogAction("에러", error.Message);
            } finally {
                // The null-conditional call covers the case where the constructor threw and fout
                // was never assigned.
                fout?.Close();
            }
        }

        /// <summary>
        /// MEMORY 작업
        /// </summary>
        private void MemoryButton_Click(object sender, EventArgs e) {
            try {
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                System.Collections.ArrayList ar = new System.Collections.ArrayList();
                // Ten million adds of one string. The measured time includes the ArrayList
                // repeatedly growing its backing array.
                for (int i = 0; i < 10000000; i++) {
                    ar.Add("메모리 테스트");
                }

                stopWatch.Stop();
                memoryButton.Text = "MEM Result : " + stopWatch.ElapsedMilliseconds.ToString();
            } catch (Exception error) {
                OpenDialogAction("에러", error.Message);
            }
        }

        /// <summary>
        /// CPU 작업
        /// </summary>
        private void CpuButton_Click(object sender, EventArgs e) {
            try {
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                //10000000 ^ 10000000
                int total = 10000000;
                // Ten million raised to itself exceeds the double range, so Math.Pow returns
                // positive infinity rather than throwing. The loop measures only the call cost.
                for (int i = 0; i < total; i++) {
                    double result = Math.Pow(total, total);
                }

                stopWatch.Stop();
                cpuButton.Text = "CPU Result : " + stopWatch.ElapsedMilliseconds.ToString();
            } catch (Exception error) {
                OpenDialogAction("에러", error.Message);
            }

        }
        #endregion

        #region Method
        public void SendNotification() {
            try {
                Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://blog.example"));
                // Request code 0 and flags 0. Tapping the notification opens the view intent's
                // URI.
                var pendingIntent = PendingIntent.GetActivity(this, 0, intent, 0);

                var builder = new Notification.Builder(this);
                builder.SetSmallIcon(Resource.Drawable.ic_stat_notification);
                builder.SetContentIntent(pendingIntent);
                // Auto-cancel removes the notification from the shade once it is tapped.
                builder.SetAutoCancel(true);

                builder.SetLargeIcon(BitmapFactory.DecodeResource(this.Resources, Resource.Drawable.ic_launcher));

                builder.SetContentTitle("BasicNotifications Sample");
                builder.SetContentText("Time to learn about notifications!");
                builder.SetSubText("Tap to view documentation about notifications.");

                var notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
                // The fixed id 1 means later taps replace the existing notification instead of
                // adding new ones.
                notificationManager.Notify(1, builder.Build());
            } catch (Exception error) {
                OpenDialogAction("에러", error.Message);
            }
        }
        public void SendSMS() {
            try {
                EditText txtPhone = FindViewById<EditText>(Resource.Id.txtPhoneNumber);
                // The phone text goes straight through as the destination. With null sent and
                // delivery intents, no status is reported back.
                SmsManager.Default.SendTextMessage(txtPhone.Text, null, "문자 X Test message", null, null);

                //팝업
                OpenDialogAction("발송완료", "문자 X Test message");
            } catch (Exception error) {
                OpenDialogAction("에러", error.Message);
            }
        }

        /// <summary>
        /// Each call builds a new Dialog whose only content is a TextView, so several taps stack
        /// separate popups.
        /// </summary>
        public void OpenDialogAction(string title, string content) {
            //Activitiy와 다른 별도의 팋업창 생성
            Dialog dialog = new Dialog(this);

            TextView txtView = new TextView(this);
            txtView.Text = content;

            dialog.SetContentView(txtView);
            dialog.SetTitle(title);
            dialog.Show();
        }

        #endregion

    }
}
