/*
 * Drives a running station through its TCP command protocol, as the line's control system would.
 * The Station helper supplies the socket, simulated plate frames and access to the form. Value
 * pulls one element's text out of an answer, Answers checks the echoed command name, Result and
 * ErrorMessage, and WaitFor polls a condition under a time limit. The tests cover refusals in
 * single-station mode, malformed and split messages, and each test type from start through its
 * state codes to results, curves and live data.
 */
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace PBTEST.Tests
{
    /// <summary>The line's control system commands the station over a real loopback socket.</summary>
    public class NetworkTests
    {
        static string Value(string answer, string element)
        {
            // Only elements holding plain text match, and the first occurrence wins. A missing
            // element gives null, which Answers compares with the expected text.
            Match m = Regex.Match(answer, "<" + element + ">([^<]*)</" + element + ">");
            return m.Success ? m.Groups[1].Value.Trim() : null;
        }

        static void Answers(Station st, string command, string result, string error)
        {
            string answer = st.Send(command);
            Assert.Contains("<Respond Name=\"" + command + "\">", answer);
            Assert.Equal(result, Value(answer, "Result"));
            Assert.Equal(error, Value(answer, "ErrorMessage"));
        }

        static void WaitForIdle(Station st)
        {
            // Result 0 from checkState is the idle state; the tests below also see the states 1,
            // 2, 4, 5 and 9.
            Station.WaitFor(() => Value(st.Send("checkState"), "Result") == "0", 30, "the test to end");
        }

        [Fact]
        public void SingleStationModeRefusesAllButStop()
        {
            // The no-argument Station is expected to refuse every command but stopTest, with
            // Result -1 and the single-station message.
            using (Station st = new Station())
            {
                foreach (string command in new[] { "startBrake", "startAxis1Brake", "startAxis2Brake", "startHandBrake", "checkState",
                    "readBrakeResult", "readHandBrakeProcessData", "readRealTimeData" })
                    Answers(st, command, "-1", "系统工作在单机状态");
                Answers(st, "stopTest", "1", "已停止测试");
                // Read as the declaration says, the answer's text comes out as it was sent.
                XmlDocument answer = new XmlDocument();
                answer.Load(new MemoryStream(Encoding.UTF8.GetBytes(st.Send("checkState"))));
                Assert.Equal("系统工作在单机状态", answer.SelectSingleNode("//ErrorMessage").InnerText);
            }
        }

        static void Write(NetworkStream stream, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            stream.Write(data, 0, data.Length);
        }

        [Fact]
        public void AMalformedMessageIsSkippedAndOneInTwoPartsIsAnswered()
        {
            using (Station st = new Station())
            using (TcpClient client = new TcpClient("127.0.0.1", st.Port))
            {
                // NoDelay lets the two halves below leave as separate writes, so the station
                // receives a message cut inside an attribute name.
                client.NoDelay = true;
                client.ReceiveTimeout = 10000;
                NetworkStream stream = client.GetStream();
                Write(stream, "<Message Device=\"LINE01\"></Message>");
                // The station has to log the message without a Request as an exception and keep
                // the connection, since the next message uses the same socket.
                Station.WaitFor(() => st.OnUi(() => st.Field<RichTextBox>("txtMsg").Text).Contains("异常"), 5, "the malformed message");
                Write(stream, "<Message Device=\"LINE01\"><Request Na");
                System.Threading.Thread.Sleep(300);
                Write(stream, "me=\"checkState\" /></Message>");
                StreamReader answer = new StreamReader(stream, Encoding.UTF8);
                Task<string> respond = Task.Run(() =>
                {
                    string line = "";
                    while (line != null && !line.Contains("<Respond")) line = answer.ReadLine();
                    return line;
                });
                // Wait bounds the whole read at 10 s, on top of the socket's own ReceiveTimeout.
                Assert.True(respond.Wait(10000), "no answer");
                Assert.Contains("<Respond Name=\"checkState\">", respond.Result);
            }
        }

        [Fact]
        public void ServiceBrakeTestAnswersStateResultCurvesAndLiveData()
        {
            using (Station st = new Station(1, 1))
            {
                // Before any test has run, reading a result is refused.
                Answers(st, "readBrakeResult", "-1", "测试结果无效");
                Answers(st, "startBrake", "1", "开始制动测试");
                Station.WaitFor(() => st.Field<bool>("isBrakeTesting") && Value(st.Send("checkState"), "Result") == "1", 5, "the wait for the vehicle");
                // While a test runs, another start is refused.
                Answers(st, "startHandBrake", "-1", "系统正在进行测试");
                Station.WaitFor(() => st.Sign.Contains("请匀速前行"), 5, "the drive-on prompt");
                System.Threading.Thread.Sleep(300);
                // Argument order follows the board frame: load and brake force for left front,
                // right front, left back and right back, then the photocell.
                st.Plates(300, 200, 300, 180, 250, 150, 250, 140, 1);
                Station.WaitFor(() => Value(st.Send("checkState"), "Result") == "2", 5, "the braking phase");
                WaitForIdle(st);
                string result = st.Send("readBrakeResult");
                // Worked: 380/600 = 63.3, 20/200 = 10, 300 + 300 + 250 + 250 = 1100, and 670/1100
                // = 60.9.
                Assert.Equal(new[] { "1", "300", "200", "140", "63.3", "10", "1100", "60.9" },
                    new[] { Value(result, "Result"), Value(result, "ZH1L"), Value(result, "MAXBRAKE1L"), Value(result, "MAXBRAKE2R"),
                        Value(result, "BRAKERATE1"), Value(result, "UNSTABLERATE1"), Value(result, "TOTALZH"), Value(result, "TOTALBRAKERATE") });
                string curve = Value(st.Send("readBrakeProcessData"), "Z1LZD");
                // The first sample is 0, the brake force seen before Plates, and the last is the
                // 200 still held at the end.
                Assert.StartsWith("0,", curve);
                Assert.Contains(",200,", curve);
                Assert.EndsWith("200", curve);
                string live = st.Send("readRealTimeData");
                Assert.Equal("300", Value(live, "LFZZ"));
                Assert.Equal("140", Value(live, "RBZD"));
            }
        }

        [Fact]
        public void Axle1TestMeasuresTheBackPlatesAsAxle1()
        {
            using (Station st = new Station(1, 1))
            {
                Answers(st, "startAxis1Brake", "1", "开始1轴单板制动测试");
                // Only the back plates carry the vehicle, and they are stored as axle 1: 290/510 =
                // 56.9.
                st.Plates(0, 0, 0, 0, 250, 150, 260, 140, 1);
                WaitForIdle(st);
                string result = st.Send("readAxis1BrakeResult");
                Assert.Equal(new[] { "1", "250", "260", "150", "0", "56.9" },
                    new[] { Value(result, "Result"), Value(result, "ZH1L"), Value(result, "ZH1R"), Value(result, "MAXBRAKE1L"), Value(result, "ZH2L"), Value(result, "BRAKERATE1") });
                Assert.Contains(",150,", Value(st.Send("readAxis1BrakeProcessData"), "Z1LZD"));
            }
        }

        [Fact]
        public void Axle2TestWaitsForTheFirstAxleThenMeasuresTheSecond()
        {
            using (Station st = new Station(1, 1))
            {
                Answers(st, "startAxis2Brake", "1", "开始2轴单板制动测试");
                st.Plates(0, 0, 0, 0, 250, 150, 260, 140, 1);
                // With only the back plates loaded, the station stays in state 9 through the half
                // second and does not finish.
                System.Threading.Thread.Sleep(500);
                Assert.Equal("9", Value(st.Send("checkState"), "Result"));
                // Once the front plates take load, the back plates are measured as axle 2 and axle
                // 1 stays 0.
                st.Plates(300, 0, 300, 0, 250, 150, 260, 140, 1);
                WaitForIdle(st);
                string result = st.Send("readAxis2BrakeResult");
                Assert.Equal(new[] { "1", "0", "250", "260", "140", "56.9" },
                    new[] { Value(result, "Result"), Value(result, "ZH1L"), Value(result, "ZH2L"), Value(result, "ZH2R"), Value(result, "MAXBRAKE2R"), Value(result, "BRAKERATE2") });
                Assert.Contains(",140,", Value(st.Send("readAxis2BrakeProcessData"), "Z2RZD"));
            }
        }

        [Fact]
        public void ParkingBrakeTestSamplesAfterTheDriveOff()
        {
            using (Station st = new Station(1, 1))
            {
                st.Plates(300, 0, 300, 0, 250, 0, 250, 0, 1);
                // The board reader refreshes every 5 ms, so the test waits until the form sees the
                // load before starting.
                Station.WaitFor(() => mainForm.pbcontrol.leftbacklz == 250, 5, "the vehicle on the plates");
                Answers(st, "startHandBrake", "1", "开始驻车测试");
                Station.WaitFor(() => Value(st.Send("checkState"), "Result") == "4", 5, "the wait for the drive-off");
                // Empty back plates and front brake forces of 120/110 move the station from
                // waiting for the drive-off (4) to the parking-brake phase (5).
                st.Plates(250, 120, 250, 110, 0, 0, 0, 0, 1);
                Station.WaitFor(() => Value(st.Send("checkState"), "Result") == "5", 5, "the parking brake phase");
                // The 4 s hold keeps the forces up while the station samples them.
                System.Threading.Thread.Sleep(4000);
                st.Plates(250, 0, 250, 0, 0, 0, 0, 0, 1);
                WaitForIdle(st);
                string result = st.Send("readHandBrakeResult");
                Assert.Equal(new[] { "1", "120", "110" }, new[] { Value(result, "Result"), Value(result, "LEFTHANDBRAKE"), Value(result, "RIGHTHANDBRAKE") });
                Assert.Contains(",120,", Value(st.Send("readHandBrakeProcessData"), "LHZD"));
            }
        }

        [Fact]
        public void StopTestStopsARunningTest()
        {
            using (Station st = new Station(1, 1))
            {
                Answers(st, "startBrake", "1", "开始制动测试");
                Answers(st, "stopTest", "1", "已停止测试");
                // After stopTest the station is idle (0) and accepts a new start.
                Answers(st, "checkState", "0", "");
                Answers(st, "startBrake", "1", "开始制动测试");
                Answers(st, "stopTest", "1", "已停止测试");
            }
        }
    }
}
