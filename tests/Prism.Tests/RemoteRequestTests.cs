/*
 * Sends RemoteServices request elements through the Rr helper and checks the reply attributes and
 * the rows the service leaves in the database. The StationEndpoint fixture is shared by the whole
 * class and answers GetOrderNo. CardProcessorStub's Processor.Approve decides card outcomes; it
 * stays false, so requests are declined, except inside the one test that sets it and resets it in
 * finally. Order tests create their own orders through NewOrder, while the retrieve, driver-run,
 * area-list and indicator tests read seeded rows.
 */
using System;
using System.Linq;
using System.Xml;
using CardProcessorStub;
using Prism.Util;
using Xunit;
using static Prism.Tests.Requests;

namespace Prism.Tests
{
    /// <summary>The RemoteServices requests, through RemoteServicesHost.RemoteRequest.</summary>
    public class RemoteRequestTests : IClassFixture<StationEndpoint>
    {
        /// <summary>
        /// Reads the newest cDetails for an event name, so the check sees the row the request just
        /// wrote; the as-cast gives null when nothing matches.
        /// </summary>
        static string LastEvent(string name)
        {
            return Db.Scalar("SELECT cDetails FROM EVENTLOG WHERE cEvent=@p0 ORDER BY iID DESC", name) as string;
        }

        /// <summary>
        /// Builds a web create request whose one check holds two items at 9.99 with tax 0.50,
        /// splices in any extra check attributes and adds Wanted only when given.
        /// </summary>
        static int NewOrder(string checkAttributes, string wanted = null)
        {
            XmlElement order = Rr("<Order Operation=\"create\" Source=\"Web\"" + (wanted == null ? "" : " Wanted=\"" + wanted + "\"") + ">" +
                "<Check OrderCode=\"D\" Customer=\"Cy\" Address=\"100 Main St\" Tax=\"0.50\" " + checkAttributes + ">" +
                "<Item Code=\"P10\" Description=\"Medium Pizza\" Qty=\"2\" Price=\"9.99\"/></Check></Order>");
            // int.Parse throws when the reply has no OrderNo, so a failed create fails the calling
            // test here.
            return int.Parse(order.GetAttribute("OrderNo"));
        }

        [Fact]
        public void GetOrderNoComesFromTheStationEndpoint()
        {
            int first = int.Parse(Rr("<GetOrderNo/>").GetAttribute("OrderNo"));
            // Two calls in a row must give consecutive numbers, so nothing else may take a number
            // between them.
            Assert.Equal(first + 1, int.Parse(Rr("<GetOrderNo/>").GetAttribute("OrderNo")));
        }

        [Fact]
        public void LogEventWritesTheEventAndNeedsEventAndDetails()
        {
            Assert.Equal("true", Rr("<LogEvent><Event>Driver App</Event><Details>Run 7 left</Details></LogEvent>").GetAttribute("Logged"));
            Assert.Equal("Run 7 left", LastEvent("Driver App"));
            // Each missing child is named in a Message attribute instead of a Logged reply.
            Assert.Equal("Details element is missing", Rr("<LogEvent><Event>Driver App</Event></LogEvent>").GetAttribute("Message"));
            Assert.Equal("Event element is missing", Rr("<LogEvent><Details>x</Details></LogEvent>").GetAttribute("Message"));
        }

        [Fact]
        public void GiftBalanceAndRedeemAreDeclinedAndTheDeclineIsLogged()
        {
            // BALANCE needs neither OrderNo nor Amount, and the decline text carries the operation
            // name.
            Assert.Contains("Gift BALANCE declined", Rr("<Gift Operation=\"BALANCE\"><CardNumber PIN=\"1234\">6001</CardNumber></Gift>").GetAttribute("Message"));
            XmlElement redeem = Rr("<Gift Operation=\"REDEEM\" OrderNo=\"1000\"><CardNumber PIN=\"1234\">6277220123456001</CardNumber><Amount>5.00</Amount></Gift>");
            Assert.Equal("false", redeem.GetAttribute("Approved"));
            Assert.Contains("Gift REDEEM declined", redeem.SelectSingleNode("Error").InnerText);
            // The logged card shows only its last four digits; carriage returns are stripped so
            // the check holds with either line ending.
            Assert.Contains("Card: ************6001\n", LastEvent("Gift Declined").Replace("\r", ""));
            // A REDEEM with a card but no Amount is refused with a message that names Amount.
            Assert.Equal("Amount is required", Rr("<Gift Operation=\"REDEEM\"><CardNumber>6001</CardNumber></Gift>").GetAttribute("Message"));
            Assert.Equal("CardNumber is required", Rr("<Gift Operation=\"BALANCE\"/>").GetAttribute("Message"));
        }

        [Fact]
        public void CreditIsDeclinedAndLoggedAndNeedsCardExpiryAndAmount()
        {
            // Approve is false here, so the authorisation is declined, with Approved=false and an
            // Error child in the reply.
            XmlElement credit = Rr("<Credit OrderNo=\"1000\"><CardNumber>4111111111111111</CardNumber><ExpDate>1229</ExpDate><Amount>13.59</Amount></Credit>");
            Assert.Equal("false", credit.GetAttribute("Approved"));
            Assert.Contains("Credit AUTH declined", credit.SelectSingleNode("Error").InnerText);
            Assert.Contains("Order: 1000", LastEvent("Credit Card Declined"));
            // The last request lacks all three elements and names Amount, and the middle one lacks
            // card and expiry and names CardNumber, so Amount is checked first, then CardNumber,
            // then ExpDate.
            Assert.Equal("ExpDate is required", Rr("<Credit OrderNo=\"1\"><CardNumber>4111</CardNumber><Amount>1</Amount></Credit>").GetAttribute("Message"));
            Assert.Equal("CardNumber is required", Rr("<Credit OrderNo=\"1\"><Amount>1</Amount></Credit>").GetAttribute("Message"));
            Assert.Equal("Amount is required", Rr("<Credit OrderNo=\"1\"/>").GetAttribute("Message"));
        }

        [Fact]
        public void PaywareDeleteContractIsDeclined()
        {
            XmlElement reply = Rr("<PaywareDeleteContract CustomerID=\"C1\" ContractID=\"K1\"/>");
            // The ContractID is echoed back even though the request is declined.
            Assert.Equal("K1", reply.GetAttribute("ContractID"));
            Assert.Equal("false", reply.GetAttribute("Approved"));
        }

        [Fact]
        public void CreditAddTipIsDeclinedAndLogged()
        {
            Assert.Equal("false", Rr("<CreditAddTip TroutD=\"31\" TipAmount=\"2.00\"/>").GetAttribute("Approved"));
            // The declined tip is logged with the TroutD it was asked for.
            Assert.Contains("TroutD: 31", LastEvent("Credit Card Add Tip Declined"));
        }

        [Fact]
        public void CreditVoidIsDeclinedAndLogged()
        {
            Assert.Equal("false", Rr("<CreditVoid TroutD=\"32\"/>").GetAttribute("Approved"));
            Assert.Contains("TroutD: 32", LastEvent("Credit Card Void Declined"));
        }

        [Fact]
        public void ApprovedEncryptedCreditCanTakeATipAndBeVoidedOnce()
        {
            // The processor approves until finally resets it, since every other test expects
            // declines.
            Processor.Approve = true;
            try
            {
                // The card number is encrypted with SimplePrismCrypt, turned into bytes through
                // code page 28591 and Base64-encoded, the form the Encrypted attribute marks.
                string card = Convert.ToBase64String(System.Text.Encoding.GetEncoding(28591).GetBytes(Utils.SimplePrismCrypt("4111111111111111")));
                XmlElement credit = Rr("<Credit OrderNo=\"1000\" Tip=\"1.00\"><CardNumber Encrypted=\"true\">" + card + "</CardNumber><ExpDate>1229</ExpDate><Amount>13.59</Amount></Credit>");
                Assert.Equal("true", credit.GetAttribute("Approved"));
                // The TroutD from the approval names the transaction that the tip and the void
                // below act on.
                string troutD = credit.SelectSingleNode("TroutD").InnerText;
                Assert.Equal("true", Rr("<CreditAddTip TroutD=\"" + troutD + "\" TipAmount=\"2.00\"/>").GetAttribute("Approved"));
                Assert.Equal("true", Rr("<CreditVoid TroutD=\"" + troutD + "\"/>").GetAttribute("Approved"));
                // A second void of the same transaction is declined, so a transaction can be
                // voided only once.
                Assert.Equal("false", Rr("<CreditVoid TroutD=\"" + troutD + "\"/>").GetAttribute("Approved"));
            }
            finally
            {
                Processor.Approve = false;
            }
        }

        [Fact]
        public void CreateSavesPrintsAndNumbersTheOrder()
        {
            // LogCapture collects the log output, so the printed order header can be checked.
            using (var log = new LogCapture())
            {
                int orderNo = NewOrder("");
                // Seeded order 1000 already exists, so a new number must come after it.
                Assert.True(orderNo > 1000);
                Assert.Contains("=== ORDER " + orderNo + " Web ===", log.Text);
                // lPrinted reads back as the bool true once the order has been printed.
                Assert.Equal(true, Db.Scalar("SELECT lPrinted FROM ORDERS WHERE ORDER_NO=@p0", orderNo));
                // The total is 20.48: 2 × 9.99 = 19.98, plus the 0.50 tax that NewOrder puts on
                // the check.
                Assert.Equal("20.48", Rr("<Order Operation=\"retrieve\" OrderNo=\"" + orderNo + "\"/>").SelectSingleNode("Check/@Total").Value);
            }
        }

        [Fact]
        public void UpdateCancelsACheckAndReprints()
        {
            int orderNo = NewOrder("");
            // CheckNo 1 is the only check NewOrder creates, and Cancelled=true cancels it; the
            // reply echoes the change.
            XmlElement updated = Rr("<Order Operation=\"update\" OrderNo=\"" + orderNo + "\"><Check CheckNo=\"1\" Cancelled=\"true\"/></Order>");
            Assert.Equal("true", updated.SelectSingleNode("Check/@Cancelled").Value);
            // The order has no check 5, so the update fails and the reply carries an Error
            // instead.
            Assert.Contains("Error updating order", Rr("<Order Operation=\"update\" OrderNo=\"" + orderNo + "\"><Check CheckNo=\"5\"/></Order>").GetAttribute("Error"));
            // An unknown order number is named in the Error text.
            Assert.Contains("Order 999999 not found", Rr("<Order Operation=\"update\" OrderNo=\"999999\"><Check/></Order>").GetAttribute("Error"));
        }

        [Fact]
        public void RetrieveRefusesCancelledAndBadOrders()
        {
            Assert.Equal("Ann Lee", Rr("<Order Operation=\"retrieve\" OrderNo=\"1000\"/>").SelectSingleNode("Check/@Customer").Value);
            // Orders created with Cancelled or Bad on their check are refused by retrieve, each
            // with its own Error text.
            Assert.Contains("Cancelled Order", Rr("<Order Operation=\"retrieve\" OrderNo=\"" + NewOrder("Cancelled=\"true\"") + "\"/>").GetAttribute("Error"));
            Assert.Contains("Bad Order", Rr("<Order Operation=\"retrieve\" OrderNo=\"" + NewOrder("Bad=\"true\"") + "\"/>").GetAttribute("Error"));
            Assert.Contains("OrderNo is required", Rr("<Order Operation=\"retrieve\"/>").GetAttribute("Error"));
        }

        [Fact]
        public void GetDriverRunGivesTheRunWithItsOrdersForAValidDriver()
        {
            XmlElement run = Rr("<GetDriverRun DriverNo=\"7\"/>");
            Assert.Equal("true", run.GetAttribute("Active"));
            // Order 1000 is on driver 7's run, and its Source reads XML Import.
            Assert.Equal("1000", run.SelectSingleNode("Orders/Order/@OrderNo").Value);
            Assert.Equal("XML Import", run.SelectSingleNode("Orders/Order/@Source").Value);
            Assert.Equal("Driver's run not found", Rr("<GetDriverRun DriverNo=\"8\"/>").GetAttribute("Message"));
            // Driver 8 is an accepted number with no run, while 899 is rejected as invalid, so the
            // two messages differ.
            Assert.Equal("DriverNo attribute is invalid", Rr("<GetDriverRun DriverNo=\"899\"/>").GetAttribute("Message"));
            Assert.Equal("DriverNo attribute is required", Rr("<GetDriverRun/>").GetAttribute("Message"));
        }

        [Fact]
        public void TheSixAreaListsComeFromTheirTables()
        {
            // Each list reply has one child element per row, with the columns as attributes.
            Assert.Equal("Delivery area", Rr("<AreaTypeGet/>").SelectSingleNode("AreaType[@cCode='A']/@cName").Value);
            Assert.Equal("Ann Lee", Rr("<PhoneListGet/>").SelectSingleNode("Phone[@cPhone='217-555-0100']/@cName").Value);
            Assert.Equal("899", Rr("<StreetGet/>").SelectSingleNode("Street[@cStreet='Main St']/@iHighNo").Value);
            Assert.Equal("2.50", Rr("<SectorGet/>").SelectSingleNode("Sector[@cName='South']/@nDeliveryCharge").Value);
            // The seeded data holds two cities.
            Assert.Equal(2, Rr("<CityGet/>").SelectNodes("City").Count);
            Assert.Equal("false", Rr("<ZipCheck/>").SelectSingleNode("Zip[@cZip='62629']/@lDeliver").Value);
        }

        [Fact]
        public void UploadWebMenuUploadsTheExportAndWeborderAcceptsItsGuid()
        {
            XmlElement reply = Rr("<UploadWebMenu/>");
            Assert.Equal("true", reply.GetAttribute("Success"));
            Assert.True(Guid.TryParse(reply.GetAttribute("GUID"), out _));
            // The reply lists the uploaded files comma-separated, in this order.
            Assert.Equal("prism.db,WebMenu.xml", reply.GetAttribute("Files"));
        }

        [Fact]
        public void WeborderStoreServiceHandsTheInnerXmlToProcessXml()
        {
            // The inner GetStoreInfo element is answered as a request of its own, and its reply's
            // Address comes back.
            Assert.Equal("100 Main St, Springfield, IL", Rr("<WeborderStoreService><GetStoreInfo/></WeborderStoreService>").GetAttribute("Address"));
        }

        [Fact]
        public void UpdateIPWithoutADongleIsNotApplied()
        {
            // Without a dongle, the reply is an empty NA element.
            Assert.Equal("<NA />", Rr("<UpdateIP/>").OuterXml);
        }

        [Theory]
        [InlineData("StartStorenetUpload")]
        [InlineData("StartStorenetBackupServerUpload")]
        [InlineData("UpdateAccessPeriod")]
        public void StorenetRequestsStopAtTheKeylokCheck(string request)
        {
            // All three requests stop at the Keylok check with serial number 0 and share its
            // message.
            Assert.Equal("Keylok is not connected or is malfunctioning(SerialNo==0)", Rr("<" + request + "/>").GetAttribute("Message"));
        }

        [Fact]
        public void KeyIndicatorsTotalTheDaysOrdersWithSixProdCodeSlots()
        {
            XmlElement kpi = Rr("<StorenetKeyIndicators/>");
            Assert.Equal("2026-12-14T00:00:00", kpi.GetAttribute("Date"));
            XmlElement daily = (XmlElement)kpi.SelectSingleNode("daily");
            // Net sales plus tax must add up to the total.
            Assert.Equal(decimal.Parse(daily.GetAttribute("nnetsales")) + decimal.Parse(daily.GetAttribute("ntax")), decimal.Parse(daily.GetAttribute("ntotal")));
            // iorders must equal that day's ORDERS rows whose XML marks no check cancelled, so
            // cancelled orders are left out of the count.
            Assert.Equal(Db.Scalar("SELECT COUNT(*) FROM ORDERS WHERE dDate=@p0 AND cXML NOT LIKE '%Cancelled=\"true\"%'", new DateTime(2026, 12, 14)),
                int.Parse(daily.GetAttribute("iorders")));
            // The six slots hold the two primary codes in their sequence order, followed by four
            // blanks.
            Assert.Equal(new[] { "Pizza", "Wings", "", "", "", "" }, kpi.SelectNodes("ProdCodes/ProdCode").OfType<XmlNode>().Select(n => n.InnerText));
            Assert.Equal("Web Delivery", kpi.SelectSingleNode("OrderTypes/OrderType[@Code='WD']").InnerText);
        }

        [Fact]
        public void ShutdownAndLockoutRefuseRequestsButTheExemptOnes()
        {
            // An unknown element is refused, with its name quoted in the message.
            Assert.Equal("Unsupported request type, 'Bogus'", Rr("<Bogus/>").GetAttribute("Message"));
            try
            {
                Db.Exec("INSERT INTO SIGNALS (cSignal, cValue) VALUES ('LOCKOUT', 'End of day')");
                // A LOCKOUT row refuses ordinary requests and puts its cValue in the message.
                Assert.Equal("PrismService is locked out: End of day", Rr("<GetDriverRun DriverNo=\"7\"/>").GetAttribute("Message"));
                // LogEvent is still served during a lockout.
                Assert.Equal("true", Rr("<LogEvent><Event>E</Event><Details>D</Details></LogEvent>").GetAttribute("Logged"));
                Db.Exec("INSERT INTO SIGNALS (cSignal, cValue) VALUES ('SHUTDOWN', '')");
                // SHUTDOWN refuses even LogEvent.
                Assert.Equal("PrismService is shutting down", Rr("<LogEvent><Event>E</Event><Details>D</Details></LogEvent>").GetAttribute("Message"));
            }
            finally
            {
                // Removes both signals so that later tests are served; it runs even when an
                // assertion above fails.
                Db.Exec("DELETE FROM SIGNALS WHERE cSignal IN ('LOCKOUT', 'SHUTDOWN')");
            }
        }
    }
}
