using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using PIMdeV5.dalnetor.License;
using PIMdeV5.dalnetor.Model;
using PIMdeV5.dalnetor.Model.Repository;
using PIMdeV5.Properties;
using Xunit;

namespace PIMdeV5.Tests
{
    [Collection("PIM")]
    public class AddInTests
    {
        private readonly PimFixture fixture;

        public AddInTests(PimFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void StartupAttachesTheDataFileMakesTheFoldersAndAddsTheButtons()
        {
            Assert.True(Directory.Exists(PimFixture.PimDir));
            Assert.Contains(Path.Combine(PimFixture.PimDir, "PIM.pst"), ((IEnumerable)PimFixture.Session.Stores).Cast<string>());
            Assert.NotNull(PimFixture.Folder("Patients"));
            Assert.NotNull(PimFixture.Folder("Scheduler"));

            IEnumerable<CommandBar> bars = new Application().ActiveExplorer().CommandBars.Cast<CommandBar>();
            // One bar must hold exactly these two captions in this order; an extra control on that
            // bar fails SequenceEqual.
            Assert.Contains(bars, bar => bar.Controls.Cast<CommandBarControl>().Select(c => c.Caption).SequenceEqual(new[] { "PIM", "Settings" }));
        }

        [Fact]
        public void OpenedPimItemsAreWatchedUntilRemoveEvents()
        {
            var assessment = new Assessment(DateTime.Today.AddHours(9), DateTime.Today.AddHours(9.5)) { FullName = "Poe, Ann", Reason = "Checkup", Status = "Booked" };
            new AssessmentRepository().Save(assessment);
            var patient = new Contact { FirstName = "Ann", LastName = "Poe", DateOfBirth = "1980-03-03" };
            new ContactRepository().Save(patient);
            var appointment = (AppointmentItem)PimFixture.Find("Scheduler", assessment.Id);
            var contact = (ContactItem)PimFixture.Find("Patients", patient.Id);
            // A second appointment for the same patient, at 10:00, shows that opening a newer
            // appointment replaces the one the add-in holds.
            var later = new Assessment(DateTime.Today.AddHours(10), DateTime.Today.AddHours(10.5)) { FullName = "Poe, Ann", Reason = "Checkup", Status = "Booked" };
            new AssessmentRepository().Save(later);
            var laterAppointment = (AppointmentItem)PimFixture.Find("Scheduler", later.Id);
            Inspectors inspectors = new Application().Inspectors;

            // The add-in holds the appointment opened last; the one before is unhooked.
            Inspector inspector = inspectors.Add(appointment);
            // Each Add raises NewInspector, which is how the add-in learns of opened items;
            // appointments and contacts are held separately, so opening the contact leaves the
            // appointment in place.
            Inspector laterInspector = inspectors.Add(laterAppointment);
            inspectors.Add(contact);
            Assert.Same(laterAppointment, fixture.AddIn.apptItem);
            Assert.Same(contact, fixture.AddIn.contactItem);

            fixture.AddIn.removeEvents();
            Assert.Null(fixture.AddIn.apptItem);
            Assert.Null(fixture.AddIn.contactItem);
            // Unhooked, Open no longer reaches the add-in (whose handler opens a WPF window).
            inspector.Display(Type.Missing);
            laterInspector.Display(Type.Missing);

            // A fresh, unsaved appointment opened after removeEvents must still leave apptItem
            // null.
            inspectors.Add((AppointmentItem)PimFixture.Folder("Scheduler").Items.Add("IPM.Appointment"));
            Assert.Null(fixture.AddIn.apptItem);
        }

        [Fact]
        public void RegistrationFindsNoLicenceAndRefusesACode()
        {
            var registration = new RegistrationAL();
            registration.load();

            Assert.NotEmpty(registration.strMsg);
            Assert.Equal(RegistrationState.unregistered.ToString(), registration.strStatus);
            Assert.NotEmpty(registration.generateInstallCode());
            string message = "";
            // ThrowsAny accepts any SystemException subtype, so the exact failure type of Register
            // is not pinned.
            Assert.ThrowsAny<SystemException>(() => registration.MyActiveLock.Register("ANY-LIBERATION-CODE", ref message));
        }

        [Fact]
        public void ShutdownSavesTheSettingsForTheNextStartAndDetachesTheDataFile()
        {
            // The finally block restores the default settings and restarts the shared add-in even
            // when an assert fails, so later tests find it running.
            try
            {
                // As the Settings window's Save does: all six are assigned, one of them changed.
                Settings settings = Settings.Default;
                settings.pstFile = settings.pstFile;
                settings.rootFolder = settings.rootFolder;
                settings.patientFolder = settings.patientFolder;
                settings.schedulerFolder = settings.schedulerFolder;
                settings.schedulerReasons = settings.schedulerReasons;
                settings.schedulerStatus = "Booked;Seen";
                fixture.AddIn.Shutdown();

                // Reload discards the in-memory values and rereads the stored ones, so these
                // asserts see only what Shutdown saved.
                settings.Reload();
                Assert.Equal("Booked;Seen", settings.schedulerStatus);
                Assert.Equal("Patients", settings.patientFolder);
                Assert.Throws<COMException>(() => PimFixture.Session.Folders["PIM"]);
            }
            finally
            {
                Settings.Default.Reset();
                fixture.AddIn.Startup();
            }
        }
    }
}
