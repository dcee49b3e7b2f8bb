/*
 * Acts as the node's host over plain text: each input line is one frame whose space-separated
 * tokens fill the input pins, one slice each, in the order reflection returns the fields. The node
 * is then evaluated, and every output pin prints its name and its slices. Spreads are attached
 * only once, before the first frame, so node state carries over between lines.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using VVVV.Nodes;
using VVVV.PluginInterfaces.V2;

// Plays the host's part: creates the node, gives it its pins and evaluates a frame for each line.
public static class Host
{
	public static void Main()
	{
		Run(Console.In, Console.Out);
	}

	public static void Run(TextReader input, TextWriter output)
	{
		var node = new ValueIteratePathNode();
		var pins = typeof(ValueIteratePathNode).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
			.Where(field => field.IsDefined(typeof(PinAttribute))).ToList();
		foreach (var field in pins)
			field.SetValue(node, Activator.CreateInstance(typeof(Spread<>).MakeGenericType(field.FieldType.GenericTypeArguments)));
		string line;
		while ((line = input.ReadLine()) != null)
		{
			var values = line.Split(' ');
			int i = 0;
			foreach (var field in pins.Where(field => field.IsDefined(typeof(InputAttribute))))
			{
				dynamic spread = field.GetValue(node);
				spread.SliceCount = 1;
				// Invariant culture lets a token such as 0.3 parse with a dot; a line with fewer
				// tokens than input pins throws here.
				spread[0] = (dynamic)Convert.ChangeType(values[i++], field.FieldType.GenericTypeArguments[0], CultureInfo.InvariantCulture);
			}
			node.Evaluate(1);
			foreach (var field in pins.Where(field => field.IsDefined(typeof(OutputAttribute))))
			{
				dynamic spread = field.GetValue(node);
				var slices = Enumerable.Range(0, (int)spread.SliceCount).Select(s => Convert.ToString(spread[s], CultureInfo.InvariantCulture));
				output.WriteLine(field.GetCustomAttribute<PinAttribute>().Name + ": " + string.Join(" ", slices));
			}
		}
	}
}
