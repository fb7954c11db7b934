/*
 * These tests pin down how ids behave. Two ids are equal when their hex numbers match, whether
 * built from two numbers or from server text. A text that is no hex number is compared
 * case-insensitively. The dashless short form reads back as the same id. A transport keeps the
 * server's own text, while an id built from numbers is written as 32 lower-case hex digits.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.BizLogic
{
    /// <summary>
    /// Ids: equality by the number whatever its text, the short form read back by filters, and
    /// the server's text sent back unchanged.
    /// </summary>
    public class BLBaseGUIDTests
    {
        [Fact]
        public void IdsAreEqualByNumberWhateverTheirText()
        {
            var constant = new BLBaseGUID(0L, 250);
            // The final hex group ends in FA, which is 250, so this id carries the same number as
            // the constant built from (0, 250).
            var fromServer = new BLBaseGUID(new TGuid { value = "00000000-0000-0000-0000-0000000000FA" });

            Assert.Equal(constant, fromServer);
            Assert.Equal(constant.GetHashCode(), fromServer.GetHashCode());
            // A BLGUID wrapping the server id also equals the plain constant, so equality holds
            // across the two classes.
            Assert.Equal(new BLGUID(fromServer, null), constant);
            Assert.NotEqual(new BLBaseGUID(1L, 250), constant);
            // A text that is no hex number is compared as text.
            Assert.Equal(new BLBaseGUID("Id-X"), new BLBaseGUID("id-x"));
            Assert.NotEqual(new BLBaseGUID("id-x"), new BLBaseGUID("id-y"));
        }

        [Fact]
        public void ShortFormIsReadBackAsTheSameId()
        {
            var id = new BLBaseGUID("0000d1c7-0000-0000-0000-000000000009");

            string shortForm = BLHelper.GuidToShortString(id);

            // The dashes and the four leading zeros are dropped and the letters are upper-cased,
            // so the 32 hex digits of the input become 28.
            Assert.Equal("D1C7000000000000000000000009", shortForm);
            Assert.Equal(id, new BLBaseGUID(shortForm));
            Assert.Null(BLHelper.GuidToShortString(null));
        }

        [Fact]
        public void TransportRoundTripKeepsTheServersText()
        {
            const string text = "0000d1c7-0000-0000-0000-000000000009";

            TGuid back = new TGuid { value = text }.GetBaseGUID().CreateTransport();

            // The server's lower-case, dashed text comes back exactly as sent, not rewritten from
            // the number.
            Assert.Equal(text, back.value);
            // An id built from numbers has no server text. It is written as 32 dashless lower-case
            // digits, with 250 ending in "fa".
            Assert.Equal("000000000000000000000000000000fa", new BLBaseGUID(0L, 250).CreateTransport().value);
            Assert.Null(TLConverterBase.GetBaseGUID(null));
            // Turning the empty id into a transport and back gives null rather than an empty id.
            Assert.Null(TLConverterBase.GetNoEmptyBaseGUID(BLBaseGUID.EmptyGuid.CreateTransport()));
        }
    }
}
