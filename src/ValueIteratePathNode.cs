/*
 * Keeps a sliding queue of evenly spaced positions along a one-dimensional path, and moves it
 * forward one step when the input position passes the second queued point. Each Evaluate call
 * resets the queue on New Path, tops it up to Points in Queue plus two entries, shifts at most
 * once, and then writes each slot and the slot after it.
 */
#region usings
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;

using VVVV.PluginInterfaces.V1;
using VVVV.PluginInterfaces.V2;
using VVVV.Utils.VColor;
using VVVV.Utils.VMath;
using VVVV.Core.Logging;
#endregion usings

namespace VVVV.Nodes
{
	#region PluginInfo
	[PluginInfo(Name = "IteratePath", Category = "Value", Help = "Basic template with one value in/out", Tags = "")]
	#endregion PluginInfo
	public class ValueIteratePathNode : IPluginEvaluate
	{
		#region fields & pins
        [Input("Input Position", DefaultValue = 1.0)]
        private ISpread<double> FInput;
		
        [Input("Width", DefaultValue = 1.0)]
        private ISpread<double> FWidth;
		
        [Input("Points in Queue")]
        private ISpread<int> FPointsInQueue;

        [Input("New Path")]
        private ISpread<bool> FNewPath;

        [Output("Position Queue")]
		ISpread<double> FQueue;

        [Output("LookAt Queue")]
        ISpread<double> FLookAtQueue;

        [Output("Steps Passed")]
        ISpread<int> FPassed;


		[Import()]
		ILogger FLogger;
        /// <summary>
        /// The queued points and the step count survive between frames. They go back to a single 0
        /// and zero steps only on New Path.
        /// </summary>
        private List<double> points = new List<double> { 0 };
        private int passed;
        #endregion fields & pins

		//called when data for any output pin is requested
		public void Evaluate(int SpreadMax)
		{
			// Calculations here
			FQueue.SliceCount = FPointsInQueue[0];
            FLookAtQueue.SliceCount = FPointsInQueue[0];
			FPassed.SliceCount = 1;

            if (FNewPath[0])
            {
                points.Clear();
                points.Add(0);
                passed = 0;
            }

            // Example: Width 10 and Points in Queue 5 give a spacing of 2, filling 0,2,...,12.
            // Those seven values keep index i+1 valid for the look-at output.
            while (points.Count <= FPointsInQueue[0] + 1)
            {
                points.Add(points[points.Count - 1] + FWidth[0] / FPointsInQueue[0]);
            }

            // Only one shift happens per frame, so a fast input catches up over several frames.
            if (points[1] < FInput[0])
            {
                points.RemoveAt(0);
                // The spacing is read fresh, so a changed Width or count affects only newly
                // appended points.
                points.Add(points[points.Count - 1] + FWidth[0] / FPointsInQueue[0]);
                passed++;
            }

            for (int i = 0; i < FPointsInQueue[0]; i++)
            {
                FQueue[i] = points[i];
                FLookAtQueue[i] = points[i + 1];
            }

            FPassed[0] = passed;

		}
	}
}
