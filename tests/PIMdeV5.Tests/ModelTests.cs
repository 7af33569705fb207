/*
 * Checks the record classes without the repositories: which columns report an error while empty,
 * that every settable property raises its own change notification and LookupName when that value
 * moves, that equality follows both type and Id, that the single keyword follows a rename, and
 * that the reason and status lists come from the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using PIMdeV5.dalnetor;
using PIMdeV5.dalnetor.Model;
using PIMdeV5.Properties;
using Xunit;

namespace PIMdeV5.Tests
{
    [Collection("PIM")]
    public class ModelTests
    {
        [Fact]
        public void OnlyTheRequiredColumnsAnswerAnErrorWhileEmpty()
        {
            // Only the empty string fails FirstName; a lone space passes LastName, and
            // InsuranceNumber left null gives no error, so it is optional, while DateOfBirth,
            // never set, is required.
            IDataErrorInfo contact = new Contact { FirstName = "", LastName = " ", InsuranceNumber = null };
            Assert.NotNull(contact["FirstName"]);
            Assert.Null(contact["LastName"]);
            Assert.NotNull(contact["DateOfBirth"]);
            Assert.Null(contact["InsuranceNumber"]);
            // The per-column indexer reports the errors; Error stays null even while columns are
            // invalid.
            Assert.Null(contact.Error);

            // For a doctor, LastName and NationalProviderIdentifier are required and Specialty is
            // optional.
            IDataErrorInfo doctor = new Doctor { FirstName = "Gregory", Specialty = null };
            Assert.Null(doctor["FirstName"]);
            Assert.NotNull(doctor["LastName"]);
            Assert.NotNull(doctor["NationalProviderIdentifier"]);
            Assert.Null(doctor["Specialty"]);

            IDataErrorInfo company = new InsuranceCompany { CompanyId = null };
            Assert.NotNull(company["CompanyName"]);
            Assert.Null(company["CompanyId"]);
            Assert.Null(((IDataErrorInfo)new InsuranceCompany { CompanyName = "Acme Health" })["CompanyName"]);
        }

        [Fact]
        public void EachSetterRaisesItsOwnNameAndLookupNameWhenItChanges()
        {
            foreach (Notifier model in new Notifier[] { new Contact(), new Assessment(), new Doctor(), new InsuranceCompany() })
            {
                var raised = new List<string>();
                model.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
                PropertyInfo lookupName = model.GetType().GetProperty("LookupName");
                // Indexers are skipped, since SetValue without index arguments would throw on
                // them.
                foreach (PropertyInfo property in model.GetType().GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
                {
                    raised.Clear();
                    object lookupBefore = lookupName.GetValue(model);
                    // Strings get "x" and other types get null, which reflection turns into the
                    // default value of a value type.
                    property.SetValue(model, property.PropertyType == typeof(string) ? "x" : null);
                    Assert.Contains(property.Name, raised);
                    // LookupName is required only when its value read before and after the set
                    // differs, so setters of fields outside the lookup need not raise it.
                    if (!Equals(lookupBefore, lookupName.GetValue(model)))
                        Assert.Contains("LookupName", raised);
                }
            }
        }

        [Fact]
        public void RecordsWithTheSameIdAreOneEntryInAHashSetAndKeywordsFollowARename()
        {
            Guid id = Guid.NewGuid();
            // Eight objects, two per type with one shared Id, give four entries, so equality needs
            // the same type as well as the same Id.
            var records = new HashSet<object>
                {
                    new Contact { Id = id }, new Contact { Id = id }, new Assessment { Id = id }, new Assessment { Id = id },
                    new Doctor { Id = id }, new Doctor { Id = id }, new InsuranceCompany { Id = id }, new InsuranceCompany { Id = id },
                };
            Assert.Equal(4, records.Count);

            var contact = new Contact { FirstName = "Jane", LastName = "Roe" };
            var doctor = new Doctor { FirstName = "Gregory", LastName = "House" };
            var company = new InsuranceCompany { CompanyName = "Acme Health" };
            Assert.Equal("Roe, Jane", contact.KeywordStrings.Single());
            Assert.Equal("House, Gregory", doctor.KeywordStrings.Single());
            Assert.Equal("Acme Health", company.KeywordStrings.Single());
            // Single throws if the old keyword stayed beside the new one, so a rename must replace
            // it, e.g. "Roe, Jane" becomes "Smith, Jane".
            contact.LastName = "Smith";
            doctor.LastName = "Wilson";
            company.CompanyName = "Apex Health";
            Assert.Equal("Smith, Jane", contact.KeywordStrings.Single());
            Assert.Equal("Wilson, Gregory", doctor.KeywordStrings.Single());
            Assert.Equal("Apex Health", company.KeywordStrings.Single());
        }

        [Fact]
        public void ReasonsAndStatusesAreTheSettingsSplitAtSemicolons()
        {
            // Assert.Equal compares the sequences item by item, so GetNames must keep the
            // settings' order as well as their pieces.
            Assert.Equal(Settings.Default.schedulerReasons.Split(';'), Reasons.GetNames());
            Assert.Contains("Checkup", Reasons.GetNames());
            Assert.Equal(Settings.Default.schedulerStatus.Split(';'), Status.GetNames());
            Assert.Contains("Booked", Status.GetNames());
        }
    }
}
