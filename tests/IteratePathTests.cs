/*
 * Runs whole frame sequences through the example host and checks only what the last frame prints.
 */
using System.IO;
using Xunit;

public class IteratePathTests
{
	// Runs the frames through the example host and checks the last frame's output lines.
	private static void AssertLastFrame(string frames, params string[] expected)
	{
		var output = new StringWriter();
		Host.Run(new StringReader(frames), output);
		// Taking the last three lines skips earlier frames' output, since each frame prints one
		// line per output pin.
		Assert.Equal(expected, output.ToString().TrimEnd().Split(output.NewLine)[^3..]);
	}

	[Fact]
	public void FirstFrameGivesQueueSpacedByWidthOverPoints()
	{
		// The queues step by 0.25, which is the second token 1 over the third token 4.
		AssertLastFrame("0 1 4 false", "Position Queue: 0 0.25 0.5 0.75", "LookAt Queue: 0.25 0.5 0.75 1", "Steps Passed: 0");
	}

	[Fact]
	public void AdvancesOneStepAFrame()
	{
		AssertLastFrame("0.3 1 4 false\n0.9 1 4 false", "Position Queue: 0.5 0.75 1 1.25", "LookAt Queue: 0.75 1 1.25 1.5", "Steps Passed: 2");
	}

	[Fact]
	public void NewPathRestartsAtZero()
	{
		AssertLastFrame("0.3 1 4 false\n0 1 2 true", "Position Queue: 0 0.5", "LookAt Queue: 0.5 1", "Steps Passed: 0");
	}
}
