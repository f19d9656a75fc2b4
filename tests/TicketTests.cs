/*
 * An xUnit test that builds a Firebird database from src/EXAM_TEST.sql with isql-fb in a temporary
 * directory, opens it with the embedded client and calls NEW_EXAM2 through Fill to load
 * TEMP_QUEST. It checks the ticket for category G0 against the question texts found in the script,
 * then checks that an unknown category leaves the table empty. FindScript locates the script by
 * walking up from the test output directory.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ExamPlace2.Tests
{
    public class TicketTests
    {
        /* "Начать тестирование": QUESTFill loads NEW_EXAM2('G0') into TEMP_QUEST */
        [Fact]
        public void TicketLoadsFromNewExam2()
        {
            string script = FindScript();
            string dir = Directory.CreateTempSubdirectory("examplace2").FullName;
            // The working directory is the temporary folder, where the connection string below
            // expects EXAM_TEST.FDB to appear.
            Process isql = Process.Start(new ProcessStartInfo("isql-fb", "-q -i \"" + script + "\"") { WorkingDirectory = dir });
            isql.WaitForExit();
            Assert.Equal(0, isql.ExitCode);

            // Registering code-page encodings lets the client use the WIN1251 character set on
            // .NET.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            string cs = "initial catalog=" + Path.Combine(dir, "EXAM_TEST.FDB") + ";user id=SYSDBA;password=YOUR_PASSWORD;server type=1;clientlibrary=libfbclient.so.2;character set=WIN1251";
            ExPlace_DataSet ds = new ExPlace_DataSet();

            using (FbConnection fb = new FbConnection(cs))
            {
                fb.Open();
                Fill(fb, ds, "G0");

                Assert.Equal(10, ds.TEMP_QUEST.Rows.Count);
                Assert.Equal(Enumerable.Range(1, 10), ds.TEMP_QUEST.Rows.Cast<DataRow>().Select(r => (int)r["NUM"]));
                // The regex takes each quoted text that follows 'G0' in the script, so the next
                // assert proves the ten questions are distinct and all of category G0.
                string[] questions = Regex.Matches(File.ReadAllText(script), @"'G0', '([^']*)'").Select(m => m.Groups[1].Value).ToArray();
                Assert.Equal(10, ds.TEMP_QUEST.Rows.Cast<DataRow>().Select(r => (string)r["QUESTION"]).Distinct().Count(q => questions.Contains(q)));
                foreach (DataRow row in ds.TEMP_QUEST.Rows)
                {
                    ExPlace_DataSet.TEMP_QUESTRow q = Assert.IsType<ExPlace_DataSet.TEMP_QUESTRow>(row);
                    Assert.True(q.IsANSWERNull());
                    Assert.Equal(0, q.PASS);
                    Assert.InRange(q.RIGHT_ANSWER, 1, 3);
                }

                /* a category without questions gives an empty ticket, and the test does not start */
                Fill(fb, ds, "XX");
                Assert.Empty(ds.TEMP_QUEST.Rows);
            }
            Directory.Delete(dir, true);
        }

        private static void Fill(FbConnection fb, ExPlace_DataSet ds, string kodCat)
        {
            FbCommand fb_com = fb.CreateCommand();
            fb_com.CommandType = CommandType.StoredProcedure;
            fb_com.CommandText = "NEW_EXAM2";
            FbParameter fbparam = new FbParameter("KOD_CAT", FbDbType.VarChar);
            fbparam.Value = kodCat;
            fb_com.Parameters.Add(fbparam);

            using (FbDataReader fb_read = fb_com.ExecuteReader())
            {
                // Clearing first keeps rows from a previous call out of the new ticket; with XX
                // the table then stays empty.
                ds.TEMP_QUEST.Clear();
                ds.TEMP_QUEST.Load(fb_read);
            }
        }

        private static string FindScript()
        {
            DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory);
            // Each step goes up one parent until some ancestor holds src/EXAM_TEST.sql.
            while (!File.Exists(Path.Combine(d.FullName, "src", "EXAM_TEST.sql")))
            {
                d = d.Parent;
            }
            return Path.Combine(d.FullName, "src", "EXAM_TEST.sql");
        }
    }
}
