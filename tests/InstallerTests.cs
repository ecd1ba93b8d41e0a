/*
 * Checks that Program.Main, given a directory, writes WwtVideoMFT.tlb naming the DLL when
 * WwtVideoMFT.dll is present, and writes none when it is absent.
 */
using System.IO;
using System.Threading;
using Xunit;

public class InstallerTests
{
	static string Install(bool withDll)
	{
		// The random name gives each test its own directory, and the " wwt" suffix puts a space in
		// the path.
		string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + " wwt");
		Directory.CreateDirectory(dir);
		if (withDll) File.WriteAllText(Path.Combine(dir, "WwtVideoMFT.dll"), "");
		Program.Main(new[] { dir });
		return dir;
	}

	[Fact]
	public void RegistersTheDllWithRegAsm()
	{
		string dir = Install(true), tlb = Path.Combine(dir, "WwtVideoMFT.tlb");
		// Polls up to 50 times at 100 ms each (about five seconds) until the tlb exists and is
		// non-empty.
		for (int i = 0; i < 50 && !(File.Exists(tlb) && new FileInfo(tlb).Length > 0); i++) Thread.Sleep(100);
		Assert.Equal("/tlb " + dir + @"\WwtVideoMFT.dll", File.ReadAllText(tlb).Trim());
	}

	[Fact]
	public void StartsNothingWithoutTheDll()
	{
		string dir = Install(false);
		// Waits a fixed second before checking that no tlb appeared.
		Thread.Sleep(1000);
		Assert.False(File.Exists(Path.Combine(dir, "WwtVideoMFT.tlb")));
	}
}
