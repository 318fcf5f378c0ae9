using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarreRia;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GarreRia.Tests
{
    public class FormTests
    {
        public FormTests()
        {
            TestHost.StartProgram();
            TestHost.Ui(async () => Forms.frmMain.tmrProcessDetection.Enabled = false);
        }

        [Fact]
        public void NewContactGoesToTheFormThatAskedAndAnEmptyNameOrAFailedRequestIsRefused()
        {
            TestHost.Ui(async () =>
            {
                Forms.frmWrite.ShowForm(null, null);
                frmContact contact = new frmContact("Visser Transport", "writeForm");
                contact.Show();
                TestHost.Click(contact, "BtnSave_Click");
                await TestHost.WaitFor(() => contact.IsDisposed);
                Assert.Equal("Visser Transport", ((ContactObject)TestHost.Get<ComboBox>(Forms.frmWrite, "cmbContact").SelectedItem).name);

                async Task Refused(frmContact refused)
                {
                    Form message = null;
                    await TestHost.WaitFor(() => (message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null);
                    message?.Close();
                    await TestHost.WaitFor(() => TestHost.Get<TextBox>(refused, "txtName").Enabled && TestHost.Get<Button>(refused, "btnSave").Enabled);
                    refused.Close();
                }

                frmContact empty = new frmContact("", "tagForm");
                empty.Show();
                TestHost.Click(empty, "BtnSave_Click");
                await Refused(empty);

                frmContact unreachable = new frmContact("Visser Transport", "writeForm");
                unreachable.Show();
                TestHost.Unreachable(() => { TestHost.Click(unreachable, "BtnSave_Click"); return true; });
                await Refused(unreachable);
                Forms.frmWrite.Hide();
            });
        }

        [Fact]
        public void SavingWrittenTimeStoresAnEntryForTheDay()
        {
            TestHost.Ui(async () =>
            {
                Forms.frmWrite.ShowForm(ContactSuggest.contacts[0], "Quarterly figures");
                TestHost.Get<Button>(Forms.frmWrite, "btnSave").PerformClick();
                await TestHost.WaitFor(() => TestHost.Stored("time-entries").Any(e => (string)e["description"] == "Quarterly figures"));
                JObject entry = TestHost.Stored("time-entries").Last();
                Assert.Equal(ContactSuggest.contacts[0].id, (int)entry["contact_id"]);
                Assert.Equal(DayDetection.currentDayId, (int)entry["day_id"]);
            });
        }

        [Fact]
        public void ManualCallStartsAndStopsIntoAStoredCall()
        {
            TestHost.Ui(async () =>
            {
                Forms.frmPhoneCalls.ShowForm(null);
                TestHost.Get<Button>(Forms.frmPhoneCalls, "btnStart").PerformClick();
                Assert.NotNull(PhoneCalls.manualPhoneCall);
                Assert.False(TestHost.Get<Label>(Forms.frmMain, "lblTotalTime").Visible);

                TestHost.Get<ComboBox>(Forms.frmPhoneCalls, "cmbContact").SelectedIndex = 1;
                TestHost.Get<Button>(Forms.frmPhoneCalls, "btnStop").PerformClick();
                await TestHost.WaitFor(() => PhoneCalls.manualPhoneCall == null);
                JObject call = TestHost.Stored("phone-calls").Last();
                Assert.True((bool)call["manual"]);
                Assert.Equal(ContactSuggest.contacts[1].id, (int)call["contact_id"]);
            });
        }

        [Fact]
        public void ConfirmingAPassedAppointmentEndsItAndKeepsItsTimes()
        {
            TestHost.Ui(async () =>
            {
                string startedAt = DateTime.Now.AddHours(-2).ToString("s");
                TestHost.Api.Collection("appointments").Add(new JObject
                {
                    ["id"] = 31, ["user_id"] = 1, ["date"] = DateTime.Today.ToString("yyyy-MM-dd"), ["status"] = "open", ["description"] = "Client visit",
                    ["started_at"] = startedAt, ["ended_at"] = DateTime.Now.AddMinutes(-5).ToString("s"),
                });
                await Appointments.Load();
                await TestHost.WaitFor(() => Appointments.appointmentStatus);

                AppointmentObject passed = Appointments.RecentlyPassedAppointment() as AppointmentObject;
                Forms.frmAppointments.ShowForm();
                Forms.frmAppointments.LoadAppointmentData(passed, true);
                Assert.Equal("Client visit", TestHost.Get<TextBox>(Forms.frmAppointments, "txtDescription").Text);
                TestHost.Get<Button>(Forms.frmAppointments, "btnConfirm").PerformClick();

                await TestHost.WaitFor(() => (string)TestHost.Stored("appointments").Single(a => (int)a["id"] == 31)["status"] == "processed");
                Assert.Equal(startedAt, (string)TestHost.Stored("appointments").Single(a => (int)a["id"] == 31)["started_at"]);
                await TestHost.WaitFor(() => !Appointments.appointmentStatus);
            });
        }

        [Fact]
        public void TheMenusTagButtonTagsANewOrIgnoredActivityAndItsTipPointsAtTheForm()
        {
            var invoicer = DetectionTests.Named("invoicer");
            TestHost.Ui(async () =>
            {
                Form window = TestHost.Window();
                Action second = () => Detection.ForegroundUpdated(invoicer, window.Handle, "offer - invoicer", invoicer.MainModule.FileName);
                for (int seconds = 0; seconds < 3; seconds++)
                    second();
                await TestHost.WaitFor(() => Tags.currentActivityTagLoaded);
                TestHost.Get<Button>(Forms.frmMenu, "btnTag").PerformClick();
                Assert.True(Forms.frmTag.frmShown);

                Control tipOwner = null;
                PopupEventHandler popup = (sender, e) => tipOwner = e.AssociatedControl;
                Tooltip.toolTip.Popup += popup;
                while (Detection.activityCount < ActiveProcess.Info().ignore_threshold)
                    second();
                Tooltip.toolTip.Popup -= popup;
                Assert.Same(Forms.frmTag, tipOwner);

                ListBox contacts = TestHost.Get<ListBox>(Forms.frmTag, "lstContacts");
                contacts.SelectedItem = contacts.Items.Cast<ContactObject>().First(c => c.name == "Jansen Bouw");
                TestHost.Get<Button>(Forms.frmTag, "btnSave").PerformClick();
                await TestHost.WaitFor(() => Detection.activeProcessRecorded);
                JObject tag = TestHost.Stored("tags").Single(t => (string)t["key"] == "native:invoicer");
                Assert.Equal(ContactSuggest.contacts.First(c => c.name == "Jansen Bouw").id, (int)tag["contact_id"]);
                Assert.False(Forms.frmTag.frmShown);

                // Once ignored, the activity is tagged again with a new tag that records it.
                TestHost.Get<Button>(Forms.frmMenu, "btnTag").PerformClick();
                TestHost.Get<Button>(Forms.frmTag, "btnIgnore").PerformClick();
                await TestHost.WaitFor(() => Detection.currentTagIgnore == true);
                TestHost.Get<Button>(Forms.frmMenu, "btnTag").PerformClick();
                contacts.SelectedItem = contacts.Items.Cast<ContactObject>().First(c => c.name == "Bakkerij Smit");
                TestHost.Get<Button>(Forms.frmTag, "btnSave").PerformClick();
                await TestHost.WaitFor(() => Detection.activeProcessRecorded);
                window.Close();
                Assert.False((bool)TestHost.Stored("tags").Last(t => (string)t["key"] == "native:invoicer")["ignored"]);
            });
            invoicer.Kill();
        }

        [Fact]
        public void PickingAnotherContactForATaggedActivityRewritesItsTag()
        {
            var editor = DetectionTests.Named("abiword");
            TestHost.Ui(async () =>
            {
                Detection.ForegroundUpdated(editor, IntPtr.Zero, "quote - abiword", editor.MainModule.FileName);
                foreach (string name in new[] { "Jansen Bouw", "Bakkerij Smit" })
                {
                    Forms.frmTag.ShowForm();
                    ListBox contacts = TestHost.Get<ListBox>(Forms.frmTag, "lstContacts");
                    contacts.SelectedItem = contacts.Items.Cast<ContactObject>().First(c => c.name == name);
                    TestHost.Get<Button>(Forms.frmTag, "btnSave").PerformClick();
                    await TestHost.WaitFor(() => Detection.currentTagContact?.name == name);
                }

                JObject tag = TestHost.Stored("tags").Single(t => (string)t["key"] == "native:abiword");
                Assert.Equal(50, (int)tag["contact_id"]);
            });
            editor.Kill();
        }

        [Fact]
        public void FirstLoginShowsTheRecordTipOnceOnTheTenthSecond()
        {
            var editor = DetectionTests.Named("mousepad");
            TestHost.Ui(async () =>
            {
                Form window = TestHost.Window();
                Control tipOwner = null;
                int tips = 0;
                PopupEventHandler popup = (sender, e) => { tipOwner = e.AssociatedControl; tips++; };
                Tooltip.toolTip.Popup += popup;
                App.firstLogin = true;
                for (int second = 0; second < 12; second++)
                    Detection.ForegroundUpdated(editor, window.Handle, "notes - mousepad", editor.MainModule.FileName);
                Tooltip.toolTip.Popup -= popup;
                App.firstLogin = false;
                window.Close();

                Assert.Equal(1, tips);
                Assert.Same(Forms.frmMenu, tipOwner);
            });
            editor.Kill();
        }

        [Fact]
        public void SavingSettingsStoresThePreference()
        {
            TestHost.Ui(async () =>
            {
                Forms.frmSettings.ShowForm();
                TestHost.Get<CheckBox>(Forms.frmSettings, "chkCollapseMenu").Checked = true;
                TestHost.Get<Button>(Forms.frmSettings, "btnSave").PerformClick();
                await TestHost.WaitFor(() => (bool)TestHost.Api.state["preferences"]["1"]["windows_options"]["collapse_menu"]);

                Forms.frmSettings.ShowForm();
                TestHost.Get<CheckBox>(Forms.frmSettings, "chkCollapseMenu").Checked = false;
                TestHost.Get<Button>(Forms.frmSettings, "btnSave").PerformClick();
                await TestHost.WaitFor(() => !(bool)TestHost.Api.state["preferences"]["1"]["windows_options"]["collapse_menu"]);
            });
        }
    }
}
