using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using PIMdeV5.dalnetor.Model;
using PIMdeV5.dalnetor.Model.Repository;
using Xunit;

namespace PIMdeV5.Tests
{
    /// <summary>
    /// The records' repositories as the program uses them, with the Outlook stand-in behind the
    /// patients' and assessments' mirror.
    /// </summary>
    [Collection("PIM")]
    public class RepositoryTests
    {
        [Fact]
        public void PatientsAreKeptFoundAndMirroredAsOutlookContacts()
        {
            var repository = new ContactRepository();
            var jane = new Contact { FirstName = "Jane", LastName = "Roe", DateOfBirth = "1970-01-01", PrimaryEmail = "jane@example.org" };
            var john = new Contact { FirstName = "John", LastName = "Roebuck", DateOfBirth = "1960-02-02" };
            repository.Save(jane);
            repository.Save(john);

            // A second instance reads what the first one saved; it does not share that instance's
            // memory.
            var reloaded = new ContactRepository();
            Assert.Equal("jane@example.org", reloaded.FindById(jane.Id).Single().PrimaryEmail);
            // Lookup ignores case: "roe, j" matches only Jane, while "ROE" also matches Roebuck,
            // giving 2.
            Assert.Equal(new[] { jane }, reloaded.FindByLookup("roe, j"));
            Assert.Equal(2, reloaded.FindByLookup("ROE").Count);

            dynamic item = PimFixture.Find("Patients", jane.Id);
            Assert.Equal(jane.Id.ToString(), item.UserProperties["systemId"].Value);
            Assert.Equal("Jane", item.FirstName);
            Assert.Equal("Roe", item.LastName);
            Assert.Equal("jane@example.org", item.Email1Address);

            jane.LastName = "Smith";
            repository.Save(jane);
            // Together with the next assert, this shows that a second Save updates the existing
            // Outlook item in place.
            Assert.Same(item, PimFixture.Find("Patients", jane.Id));
            Assert.Equal("Smith", item.LastName);

            // Delete clears both the state file and the mirror; Find gives null once no saved item
            // matches.
            repository.Delete(john);
            Assert.Empty(new ContactRepository().FindById(john.Id));
            Assert.Null(PimFixture.Find("Patients", john.Id));
            Assert.Single(new ContactRepository().FindById(jane.Id));
        }

        [Fact]
        public void AssessmentsAreKeptAndMirroredAsOutlookAppointments()
        {
            var repository = new AssessmentRepository();
            var patientId = Guid.NewGuid();
            // A fixed start time keeps the Start and End comparisons independent of the clock.
            var start = new DateTime(2026, 12, 15, 14, 0, 0);
            var assessment = new Assessment(start, start.AddMinutes(30)) { FullName = "Roe, Jane", Reason = "Checkup", Status = "Booked", PatientId = patientId };
            repository.Save(assessment);

            dynamic appointment = PimFixture.Find("Scheduler", assessment.Id);
            // The subject is built as "FullName (Reason) - Status".
            Assert.Equal("Roe, Jane (Checkup) - Booked", appointment.Subject);
            Assert.Equal(start, appointment.Start);
            Assert.Equal(start.AddMinutes(30), appointment.End);
            // The patient Id is a fresh Guid, so only this assessment can match it.
            Assert.Equal(new[] { assessment }, new AssessmentRepository().FindByContactId(patientId));

            assessment.Status = "Arrived";
            assessment.End = start.AddHours(1);
            // Saving again must rewrite the subject to "Roe, Jane (Checkup) - Arrived" and move
            // End to one hour after start, on the same appointment.
            repository.Save(assessment);
            Assert.Same(appointment, PimFixture.Find("Scheduler", assessment.Id));
            Assert.Equal("Roe, Jane (Checkup) - Arrived", appointment.Subject);
            Assert.Equal(start.AddHours(1), appointment.End);
            Assert.Equal("Arrived", new AssessmentRepository().FindById(assessment.Id).Single().Status);

            repository.Delete(assessment);
            Assert.Null(PimFixture.Find("Scheduler", assessment.Id));
            Assert.Empty(new AssessmentRepository().FindByContactId(patientId));
        }

        [Fact]
        public void DoctorsAreSavedReloadedAndDeleted()
        {
            var repository = new DoctorRepository();
            var doctor = new Doctor { FirstName = "Gregory", LastName = "House", NationalProviderIdentifier = "1234567890" };
            // A new Doctor already holds an Address object, and its City must survive the round
            // trip through the state file.
            doctor.Address.City = "Princeton";
            repository.Save(doctor);

            // "house, g" matches "House, Gregory" without regard to case; Single requires exactly
            // one match.
            Doctor reloaded = new DoctorRepository().FindByLookup("house, g").Single();
            Assert.Equal(doctor.Id, reloaded.Id);
            Assert.Equal("Princeton", reloaded.Address.City);

            repository.Delete(doctor);
            Assert.Empty(new DoctorRepository().FindById(doctor.Id));
        }

        [Fact]
        public void InsuranceCompaniesAreSavedReloadedAndDeleted()
        {
            var repository = new InsuranceCompanyRepository();
            var company = new InsuranceCompany { CompanyName = "Acme Health", CompanyId = "60054" };
            repository.Save(company);

            InsuranceCompany reloaded = new InsuranceCompanyRepository().FindByLookup("acme").Single();
            Assert.Equal(company.Id, reloaded.Id);
            Assert.Equal("60054", reloaded.CompanyId);

            repository.Delete(company);
            Assert.Empty(new InsuranceCompanyRepository().FindById(company.Id));
        }

        [Fact]
        public void AStateFileHoldingATypeOutsideTheProgramIsRefused()
        {
            // Each state file maps to the repository that reads it; the constructor does the
            // reading, so invoking the Func loads the file.
            var repositories = new Dictionary<string, Func<object>>
                {
                    { "ContactManager.state", () => new ContactRepository() },
                    { "ContactManagerDoctor.state", () => new DoctorRepository() },
                    { "ContactManagerInsuranceCompany.state", () => new InsuranceCompanyRepository() },
                    { "ContactManagerAssessment.state", () => new AssessmentRepository() },
                };
            foreach (var repository in repositories)
            {
                string stateFile = Path.Combine(PimFixture.PimDir, repository.Key);
                string kept = stateFile + ".kept";
                // An existing state file is moved aside, so that the saved records are neither
                // read nor overwritten, and it is put back in the finally block.
                if (File.Exists(stateFile))
                    File.Move(stateFile, kept);
                try
                {
                    using (Stream stream = File.Create(stateFile))
                        new BinaryFormatter().Serialize(stream, new List<Uri> { new Uri("http://localhost/") });
                    Assert.Throws<SerializationException>(repository.Value);
                }
                finally
                {
                    // The test file is deleted first because File.Move fails when its target
                    // already exists.
                    File.Delete(stateFile);
                    if (File.Exists(kept))
                        File.Move(kept, stateFile);
                }
            }
        }
    }
}
