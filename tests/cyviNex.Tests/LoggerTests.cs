/*
 * Tests Logger through the log file in the temp folder, reading its last lines after each call.
 */
using System.IO;
using System.Linq;
using renriTia;
using Xunit;

// The tests share one log file and Logger's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace cyviNex.Tests {
	public class LoggerTests {
		internal static readonly string LogPath = Path.GetTempPath() + "\\" + "dorbeLixAddinLog.txt";

		[Fact]
		public void EachLevelAppendsALineWithItsWord() {
			Logger.Init("dorbeLix");
			Logger.Error("error text");
			Logger.Warning("warning text");
			Logger.Verbose("verbose text");

			// Takes the last three lines in file order, matching the Error, Warning, Verbose
			// calls.
			var last = File.ReadAllLines(LogPath).Reverse().Take(3).Reverse().ToArray();
			Assert.EndsWith(": ERROR error text", last[0]);
			Assert.EndsWith(": WARNING warning text", last[1]);
			Assert.EndsWith(": INFO verbose text", last[2]);
		}

		[Fact]
		public void InitEmptiesOnlyALogOver128KB() {
			// With one byte per 'x', exactly 131072 bytes must survive Init and 132096 must be
			// emptied, so the limit is "more than 128 KB".
			File.WriteAllText(LogPath, new string('x', 128 * 1024));
			Logger.Init("dorbeLix");
			Assert.Equal(128 * 1024, new FileInfo(LogPath).Length);

			File.WriteAllText(LogPath, new string('x', 129 * 1024));
			Logger.Init("dorbeLix");
			Assert.Equal(0, new FileInfo(LogPath).Length);
		}
	}
}
