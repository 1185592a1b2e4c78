/*
 * Shared enumerations for machine state, bed size, laser type, resolution, rotary type, axes and
 * list sorting, plus one struct of gain settings. The Description attributes on SortingColumn
 * carry the display text for each column.
 */
using System.ComponentModel;

namespace PelmeTo {
    public enum MachineState {
        idle = 0,
        ready,
        readyPaused,
        runningPaused,
        idlePaused,
        running,
        faulted
    }

    /// <summary>
    /// sizeBedSize is last and equals 12, the number of bed sizes before it.
    /// </summary>
    public enum BedSize {
        thirty2by20 = 0,
        fortyby28,
        eighteenby12,
        twenty4by12,
        twenty4by18,
        thirty6by24,
        forty8by12,
        forty8by24,
        forty8by48,
        fifty2by26,
        fifty2by52,
        fifty2by100,
        sizeBedSize
    }

    public enum LaserType {
        CO2 = 0,
        Fiber,
        None
    }

    /// <summary>
    /// Values are ordinals, not dpi: Res600 is 9.
    /// </summary>
    public enum JobRes {
        Res50 = 0,
        Res75,
        Res100,
        Res150,
        Res200,
        Res250,
        Res300,
        Res400,
        Res500,
        Res600,
        Res800,
        Res1000,
        Res1200
    }

    // The two rotary Types
    public enum JobRotTypes {
        RimDrive = 0,
        ThreeJaw,
        /// <summary>
        /// Last member equals 2, the number of rotary types.
        /// </summary>
        Num_JobRotTypes
    }

    /// <summary>
    /// Two sets of three integer gains, a fast set and a slow set.
    /// </summary>
    public struct GainSpec {
        public int
            fastP,
            fastI,
            fastD,
            slowP,
            slowI,
            slowD;
    }

    /// <summary>
    /// Values 0 through 3 index Machine's four-slot axis arrays.
    /// </summary>
    public enum AxisName {
        xAxis = 0,
        yAxis,
        zAxis,
        gAxis
    }

    public enum SortingColumn {
        [Description("File Name")]
        FileName,
        [Description("Job Date")]
        JobDate
    }

    public enum SortingOrder {
        Ascending,
        Descending
    }

    public enum FiberLaserPower
    {
        W10W = 0,
        W20W, 
        W30W,
        W50W
    }
}
