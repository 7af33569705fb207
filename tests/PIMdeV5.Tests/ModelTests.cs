using System.ComponentModel;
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
            IDataErrorInfo contact = new Contact { FirstName = "", LastName = " ", InsuranceNumber = null };
            Assert.NotNull(contact["FirstName"]);
            Assert.Null(contact["LastName"]);
            Assert.NotNull(contact["DateOfBirth"]);
            Assert.Null(contact["InsuranceNumber"]);
            Assert.Null(contact.Error);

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
        public void ReasonsAndStatusesAreTheSettingsSplitAtSemicolons()
        {
            Assert.Equal(Settings.Default.schedulerReasons.Split(';'), Reasons.GetNames());
            Assert.Contains("Checkup", Reasons.GetNames());
            Assert.Equal(Settings.Default.schedulerStatus.Split(';'), Status.GetNames());
            Assert.Contains("Booked", Status.GetNames());
        }
    }
}
