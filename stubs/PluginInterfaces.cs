// Stand-in for the VVVV host's plugin interfaces that the IteratePath node uses; the host itself is not rebuilt.
using System;

namespace VVVV.PluginInterfaces.V1 { }
namespace VVVV.Utils.VColor { }
namespace VVVV.Utils.VMath { }

namespace VVVV.Core.Logging
{
	public interface ILogger { }
}

namespace VVVV.PluginInterfaces.V2
{
	public class PluginInfoAttribute : Attribute
	{
		public string Name, Category, Help, Tags;
	}

	public interface IPluginEvaluate
	{
		void Evaluate(int SpreadMax);
	}

	public abstract class PinAttribute : Attribute
	{
		protected PinAttribute(string name) { Name = name; }
		public string Name { get; }
	}

	public class InputAttribute : PinAttribute
	{
		public InputAttribute(string name) : base(name) { }
		public double DefaultValue { get; set; }
	}

	public class OutputAttribute : PinAttribute
	{
		public OutputAttribute(string name) : base(name) { }
	}

	public interface ISpread<T>
	{
		int SliceCount { get; set; }
		T this[int index] { get; set; }
	}

	// The spread that the host hands to each pin; new slices take the default value.
	public class Spread<T> : ISpread<T>
	{
		private T[] FSlices = new T[0];

		public int SliceCount
		{
			get { return FSlices.Length; }
			set { Array.Resize(ref FSlices, value); }
		}

		public T this[int index]
		{
			get { return FSlices[index]; }
			set { FSlices[index] = value; }
		}
	}
}
