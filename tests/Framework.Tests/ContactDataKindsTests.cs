/*
 * Checks that phone and email kinds map value, type and label to the same DATA1 to DATA3 columns,
 * while type code "2" means Mobile for phones but Work for emails.
 */
using Framework.Android.Api;
using Xunit;

namespace Framework.Tests
{
    public class ContactDataKindsTests
    {
        [Fact]
        public void PhoneAndEmailShareColumnsButNotTypeCodes()
        {
            Assert.Equal( new[] { "DATA1", "DATA2", "DATA3" }, new[] { CommonDataKindsPhone.Number, CommonDataKindsPhone.Type, CommonDataKindsPhone.Label } );
            Assert.Equal( new[] { "DATA1", "DATA2", "DATA3" }, new[] { CommonDataKindsEmail.Email, CommonDataKindsEmail.Type, CommonDataKindsEmail.Label } );
            Assert.Equal( "2", CommonDataKindsPhoneType.Mobile );
            Assert.Equal( "2", CommonDataKindsEmailType.Work );
        }
    }
}
