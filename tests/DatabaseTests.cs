/*
 * Runs the vcmLogin data access against a local database reached with fixed test credentials. It
 * covers the waiting list, saved records and curve data, the date-bounded record search, and the
 * station id and serial count. Each test tags its rows with a fresh 10-character id, so rows from
 * other tests or earlier runs do not match. A lookup that finds nothing returns "-2" in CLID or
 * COUNT.
 */
using System;
using System.Linq;
using SYS_MODEL;
using VCM100login;
using Xunit;

namespace PBTEST.Tests
{
    public class DatabaseTests
    {
        readonly vcmLogin db = new vcmLogin();
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own id.
        /// </summary>
        readonly string id = Guid.NewGuid().ToString("N").Substring(0, 10);

        public DatabaseTests()
        {
            // The instance is discarded; only its construction is relied on before the vcmLogin
            // calls.
            new DBHelperSQL("127.0.0.1", "pbtest", "pbtest", "pbtest");
        }

        recordModel record(string clid, string clhp, string lsh, DateTime jcsj)
        {
            return new recordModel { CLID = clid, CLHP = clhp, HPZL = "02", LSH = lsh, MAXBRAKE1L = "300", JCLX = "0", JCSJ = jcsj };
        }

        [Fact]
        public void waitingVehicleIsFoundByPlateAndLeaves()
        {
            Assert.True(db.saveCarWait(new carWaitModel { CLID = id, CLHP = "W" + id, HPZL = "02", DLSJ = DateTime.Now, ZBZL = "1000", ZZL = "2000" }));
            Assert.Contains(db.getAllCarWait().Rows.Cast<System.Data.DataRow>(), r => (string)r["CLHP"] == "W" + id);
            Assert.Equal(id, db.getCarInfatWaitList("W" + id, "02").CLID);
            // The same plate under another plate type is not found.
            Assert.Equal("-2", db.getCarInfatWaitList("W" + id, "01").CLID);
            db.deleteCarAtWaitbyPlate("W" + id, "02");
            Assert.Equal("-2", db.getCarInfatWaitListNet("W" + id, "02").CLID);
        }

        [Fact]
        public void latestRecordAndCurvesAreReadBackByClid()
        {
            db.saveCarDetect(record(id, "R" + id, "first", DateTime.Now));
            // "second" is saved last but dated five minutes earlier, and it is the one expected
            // back, so the lookup follows save order, not JCSJ; the curve data likewise returns
            // the last saved row.
            db.saveCarDetect(record(id, "R" + id, "second", DateTime.Now.AddMinutes(-5)));
            db.saveProcessData(new processData { CLID = id, Z1LLZ = "1,2", JCLX = "1" });
            db.saveProcessData(new processData { CLID = id, Z1LLZ = "3,4", JCLX = "0" });
            recordModel r = db.getCarInfatDetectListByCLID(id);
            processData p = db.getProcessDataByCLID(id);
            Assert.Equal("second", r.LSH);
            Assert.Equal("300", r.MAXBRAKE1L);
            Assert.Equal("3,4", p.Z1LLZ);
            Assert.Equal("0", p.JCLX);
        }

        [Fact]
        public void detectListFindsPlateWithinDates()
        {
            DateTime now = DateTime.Now;
            db.saveCarDetect(record("a" + id, "L" + id, "1", now.AddDays(-1)));
            db.saveCarDetect(record("b" + id, "L" + id, "2", now));
            db.saveCarDetect(record("c" + id, "X" + id.Substring(0, 5), "3", now));
            db.saveCarDetect(record("d" + id, "L" + id, "4", now.AddDays(-3)));
            // A 6-character part of the id matches the L plates but not the X plate, which holds
            // only 5. The range runs from the start of yesterday to the last tick of today, which
            // drops d. b, dated today, is expected before a.
            var rows = db.getCarDetectList(id.Substring(0, 6), now.Date.AddDays(-1), now.Date.AddDays(1).AddTicks(-1)).Rows;
            Assert.Equal(new[] { "b" + id, "a" + id }, rows.Cast<System.Data.DataRow>().Select(x => (string)x["CLID"]));
        }

        [Fact]
        public void stationSerialAndNotFoundValues()
        {
            string station = db.getStationID();
            Assert.Equal("1", station);
            string count = db.getLineLshInf(station).COUNT;
            db.setLineLshDate(station, DateTime.Now.ToShortDateString());
            // A station with no count yet gets "1"; otherwise the same count is written back, so
            // the serial ends up unchanged.
            db.setLineLshCount(station, count == "-2" ? "1" : count);
            // The date was written as short-date text and comes back as today's date.
            Assert.Equal(DateTime.Today, db.getLineLshInf(station).DATE);
            Assert.Equal("-2", db.getLineLshInf("none" + id).COUNT);
            Assert.Equal("-2", db.getCarInfatDetectListByCLID("none" + id).CLID);
            Assert.Equal("-2", db.getProcessDataByCLID("none" + id).CLID);
        }
    }
}
