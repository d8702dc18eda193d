/*
 * Sends each kind of station request as XML with a station name and checks the element that comes
 * back. It covers server time, the order-number counter in KEYGEN, order and employee locks owned
 * per station, and declines from each card processor. It also covers the cached store info,
 * geocoding and directions, driver locations, unknown requests, and the lockout rule. The tests
 * share one database, so the lockout test deletes its signals in finally.
 */
using System;
using System.Linq;
using System.Xml;
using Xunit;
using static Prism.Tests.Requests;

namespace Prism.Tests
{
    /// <summary>The StationServices requests, through StationServicesHost.StationRequest.</summary>
    public class StationRequestTests
    {
        [Fact]
        public void GetStatusAnswersTheServerTime()
        {
            XmlElement status = St("POS1", "<GetStatus/>");
            Assert.Equal("Status", status.Name);
            // ServerTime must lie within five seconds of the test's own clock.
            Assert.True(Math.Abs((DateTime.Parse(status.GetAttribute("ServerTime")) - DateTime.Now).TotalSeconds) < 5);
        }

        [Fact]
        public void GetOrderNumberCountsUpTheKeygenCounter()
        {
            int first = int.Parse(St("POS1", "<GetOrderNumber/>").InnerText);
            int second = int.Parse(St("POS1", "<GetOrderNumber/>").InnerText);
            // Two requests return consecutive numbers, and KEYGEN then holds the next one: 41 and
            // 42 leave 43.
            Assert.Equal(first + 1, second);
            Assert.Equal(second + 1, Convert.ToInt32(Db.Scalar("SELECT iValue FROM KEYGEN WHERE cKey='ORDER_NO'")));
        }

        [Fact]
        public void AnOrderLockBelongsToItsStationUntilItUnlocks()
        {
            // POS1 owns the lock, so POS2's lock is refused with the owner named in Station, and
            // its unlock fails. The unlock from "pos1" succeeds, so station names match regardless
            // of case. After that POS2 can lock. A LockOrder without OrderNo returns an Error
            // element.
            Assert.Equal("true", St("POS1", "<LockOrder OrderNo=\"7001\"/>").GetAttribute("Success"));
            XmlElement refused = St("POS2", "<LockOrder OrderNo=\"7001\"/>");
            Assert.Equal("false", refused.GetAttribute("Success"));
            Assert.Equal("POS1", refused.GetAttribute("Station"));
            Assert.Equal("false", St("POS2", "<UnlockOrder OrderNo=\"7001\"/>").GetAttribute("Success"));
            Assert.Equal("true", St("pos1", "<UnlockOrder OrderNo=\"7001\"/>").GetAttribute("Success"));
            Assert.Equal("true", St("POS2", "<LockOrder OrderNo=\"7001\"/>").GetAttribute("Success"));
            Assert.StartsWith("<Error", St("POS2", "<LockOrder/>").OuterXml);
        }

        [Fact]
        public void AnotherStationTakesOverAnEmployeeLockOnlyAfter15Minutes()
        {
            Assert.Equal("true", St("POS1", "<LockEmployee EmployeeNumber=\"42\"/>").GetAttribute("Success"));
            // The lock time is moved back rather than waited for. At 14 minutes POS2 is still
            // refused; at 16 minutes POS2 takes the lock over and becomes its owner, so POS1 can
            // no longer unlock it.
            Db.Exec("UPDATE SEMAPHORE SET tLock=@p0 WHERE EMPLOYEE_NO=42", DateTime.Now.AddMinutes(-14));
            Assert.Equal("false", St("POS2", "<LockEmployee EmployeeNumber=\"42\"/>").GetAttribute("Success"));
            Db.Exec("UPDATE SEMAPHORE SET tLock=@p0 WHERE EMPLOYEE_NO=42", DateTime.Now.AddMinutes(-16));
            XmlElement taken = St("POS2", "<LockEmployee EmployeeNumber=\"42\"/>");
            Assert.Equal("true", taken.GetAttribute("Success"));
            Assert.Equal("POS2", taken.GetAttribute("Station"));
            Assert.Equal("false", St("POS1", "<UnlockEmployee EmployeeNumber=\"42\"/>").GetAttribute("Success"));
            Assert.Equal("true", St("POS2", "<UnlockEmployee EmployeeNumber=\"42\"/>").GetAttribute("Success"));
        }

        [Fact]
        public void PrismCardsIsDeclinedWithTheProcessorsError()
        {
            // The processor declines, and the reply reports it as Approved="false" with the
            // processor's text in Error.
            XmlElement reply = St("POS1", "<PrismCards Operation=\"REDEEM\" CardNumber=\"6001\" Amount=\"5.00\"/>");
            Assert.Equal("false", reply.GetAttribute("Approved"));
            Assert.Contains("declined", reply.GetAttribute("Error"));
        }

        [Fact]
        public void PaywareIsDeclinedWithTheProcessorsError()
        {
            XmlElement reply = St("POS1", "<PAYWARE><COMMAND>SALE</COMMAND><ACCT_NUM>4111111111111111</ACCT_NUM><TRANS_AMOUNT>5.00</TRANS_AMOUNT></PAYWARE>");
            // The reply carries a RESULT element of DECLINED, with the processor's text in
            // RESPONSE_TEXT.
            Assert.Equal("DECLINED", reply.SelectSingleNode("RESULT").InnerText);
            Assert.Contains("PAYware SALE declined", reply.SelectSingleNode("RESPONSE_TEXT").InnerText);
        }

        [Fact]
        public void ValutecRequestIsAnsweredAsAValutecResponse()
        {
            XmlElement reply = St("POS1", "<ValutecRequest><TransactionType>Sale</TransactionType><CardNumber>7001</CardNumber><Amount>5</Amount></ValutecRequest>");
            // The reply root is renamed to match the request type; Authorized is false and
            // ErrorMsg holds the decline.
            Assert.Equal("ValutecResponse", reply.Name);
            Assert.Equal("false", reply.SelectSingleNode("Authorized").InnerText);
            Assert.Contains("Valutec Sale declined", reply.SelectSingleNode("ErrorMsg").InnerText);
        }

        [Fact]
        public void PosRequestIsAnsweredAsAPosResponse()
        {
            XmlElement reply = St("POS1", "<PosRequest><TransactionType>CreditSale</TransactionType><CardNumber>4111</CardNumber><Amount>5</Amount></PosRequest>");
            Assert.Equal("PosResponse", reply.Name);
            // A declined sale gives GatewayRspCode 1, with the message in GatewayRspMsg.
            Assert.Equal("1", reply.SelectSingleNode("GatewayRspCode").InnerText);
            Assert.Contains("declined", reply.SelectSingleNode("GatewayRspMsg").InnerText);
        }

        [Fact]
        public void PaywareModemIsDeclined()
        {
            XmlElement reply = St("POS1", "<PAYWARE_MODEM><COMMAND>SALE</COMMAND><ACCT_NUM>4111</ACCT_NUM><TRANS_AMOUNT>5.00</TRANS_AMOUNT></PAYWARE_MODEM>");
            Assert.Equal("DECLINED", reply.SelectSingleNode("RESULT").InnerText);
            // The modem path gives DECLINED with a response text naming the modem.
            Assert.Contains("modem", reply.SelectSingleNode("RESPONSE_TEXT").InnerText);
        }

        [Fact]
        public void WeborderStoreServicesAnswersForTheCachedStore()
        {
            XmlElement reply = St("POS1", "<WeborderStoreServices><GetStoreInfo/></WeborderStoreServices>");
            // The name comes from the cached store; an unknown child of WeborderStoreServices
            // returns an Error element.
            Assert.Equal("Prism Pizza Main Street", reply.GetAttribute("Name"));
            Assert.Equal("Error", St("POS1", "<WeborderStoreServices><Nonsense/></WeborderStoreServices>").Name);
        }

        [Fact]
        public void GeocodeGivesCoordinatesForAKnownAddressAndAnErrorOtherwise()
        {
            XmlElement known = St("POS1", "<Geocode>2500 S 6th St, Springfield</Geocode>");
            // Coordinates come back with five decimals. An unknown address gives ZERO_RESULTS with
            // a non-empty Error.
            Assert.Equal("OK", known.GetAttribute("Status"));
            Assert.Equal("39.77480", known.GetAttribute("Lat"));
            Assert.Equal("-89.64950", known.GetAttribute("Lng"));
            XmlElement unknown = St("POS1", "<Geocode>9 Nowhere Rd</Geocode>");
            Assert.Equal("ZERO_RESULTS", unknown.GetAttribute("Status"));
            Assert.NotEmpty(unknown.GetAttribute("Error"));
        }

        [Fact]
        public void DrivingDirectionsHaveALegBetweenEachPairOfWaypoints()
        {
            XmlElement reply = St("POS1", "<DrivingDirections><Waypoint>100 Main St, Springfield</Waypoint><Waypoint>2500 S 6th St</Waypoint><Waypoint>3100 Stevenson Dr</Waypoint></DrivingDirections>");
            var legs = reply.SelectNodes("Leg").OfType<XmlElement>().ToList();
            // Three waypoints give two legs, and the first ends at the second waypoint. The total
            // Distance must equal the sum of the legs, and the first leg must fall between 3000
            // and 5000.
            Assert.Equal(2, legs.Count);
            Assert.StartsWith("2500 S 6th St", legs[0].GetAttribute("To"));
            Assert.Equal(legs.Sum(l => int.Parse(l.GetAttribute("Distance"))), int.Parse(reply.GetAttribute("Distance")));
            Assert.InRange(int.Parse(legs[0].GetAttribute("Distance")), 3000, 5000);
        }

        [Fact]
        public void GetDriverLocationsGivesEachDriversLatestPositionOfTheDay()
        {
            XmlElement reply = St("POS1", "<GetDriverLocations/>");
            Assert.Equal("DriverLocations", reply.Name);
            // Each entry is DriverNo followed by the time as H:mm, so "7:18:31" is driver 7 at
            // 18:31. Exactly two drivers are expected, in this order.
            Assert.Equal(new[] { "7:18:31", "9:18:27" }, reply.SelectNodes("DriverLocation").OfType<XmlElement>()
                .Select(l => l.GetAttribute("DriverNo") + ":" + DateTime.Parse(l.GetAttribute("Time")).ToString("H:mm")));
        }

        [Fact]
        public void UnsupportedRequestsAndAConfirmedLockoutAreErrors()
        {
            // An unknown root is answered with its name in the message. A LOCKOUT signal alone
            // does not block requests; only with LOCKOUT_CONFIRMED present are they refused.
            Assert.Equal("Unsupported request type, 'Bogus'", St("POS1", "<Bogus/>").GetAttribute("Message"));
            try
            {
                Db.Exec("INSERT INTO SIGNALS (cSignal, cValue) VALUES ('LOCKOUT', 'Maintenance')");
                Assert.Equal("Status", St("POS1", "<GetStatus/>").Name);
                Db.Exec("INSERT INTO SIGNALS (cSignal, cValue) VALUES ('LOCKOUT_CONFIRMED', '')");
                Assert.Equal("PrismService is locked out", St("POS1", "<GetStatus/>").GetAttribute("Message"));
            }
            finally
            {
                // Removes both signals so the rest of the suite is not locked out.
                Db.Exec("DELETE FROM SIGNALS WHERE cSignal IN ('LOCKOUT', 'LOCKOUT_CONFIRMED')");
            }
        }
    }
}
