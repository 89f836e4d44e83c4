/*
 * Runs the example program with given arguments and checks its printed output.
 */
using System;
using System.IO;
using Xunit;

public class ExampleTests {
	
	/// <summary>
	/// Captures what Main prints; the finally restores the console even if Main throws.
	/// </summary>
	static string play(params string[] args){
		Play.reset();
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try{
			Program.Main(args);
		}
		finally{
			Console.SetOut(console);
		}
		return output.ToString();
	}
	
	[Fact]
	public void theExampleDrivesThroughTheGatesToAWin(){
		string output = play("Lamborghini", "1");
		Assert.Contains("checkpoint 4: 4/4", output);
		Assert.Contains("Win\nStars for this level: 3, total stars: 3\n", output);
	}
	
	[Fact]
	public void aCrashEndsTheRunAndStopsTime(){
		// The crash after the first gate wrecks the car, then six more seconds run to bring the
		// death and the time stop.
		string output = play("Lamborghini", "2", "10", "crash");
		Assert.Contains("Death\n", output);
		Assert.Contains("Time stopped: yes", output);
	}
	
	[Fact]
	public void anUnknownCarOrLevelIsSaidInOneLine(){
		Assert.Equal("Unknown car: Foo\n", play("Foo", "1"));
		Assert.Equal("Unknown level for Audi: 7\n", play("Audi", "7"));
	}
}
