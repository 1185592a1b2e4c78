/*
 * Checks the PelmeTo model types by value: the shared Machine and its range-checked settings, job
 * defaults and switches, FixedPoint arithmetic on a scale of 4096 raw units per whole number, and
 * equality for points and rectangles. The assembly attribute below turns off parallel test runs
 * for the whole test assembly. This matters because every Machine test shares one instance and the
 * socket tests share one port.
 */
using PelmeTo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ControlLibrary.Tests
{
    public class MachineTests
    {
        [Fact]
        public void InstanceOfReturnsTheOneSharedMachine()
        {
            Machine machine = Machine.instanceOf();
            machine.serialNumber = 1234;
            Assert.Same(machine, Machine.instanceOf());
            // A serialNumber set through one reference is read back through a later instanceOf
            // call.
            Assert.Equal(1234, Machine.instanceOf().serialNumber);
        }

        [Fact]
        public void SettingsOutsideTheirRangeFallBackToTheirDefault()
        {
            Machine machine = Machine.instanceOf();
            machine.tickleIntensity = 7;
            Assert.Equal(7, machine.tickleIntensity);
            machine.tickleIntensity = 8;
            // An out-of-range value resets to the default rather than clamping, so 8 gives 1, not
            // 7.
            Assert.Equal(1, machine.tickleIntensity);
            machine.pulseStretch = 7;
            Assert.Equal(7, machine.pulseStretch);
            // The settings below fall back to 0: -1, 21, -4 and 4 are each rejected, while -20, 15
            // and -2 are accepted.
            machine.pulseStretch = -1;
            Assert.Equal(0, machine.pulseStretch);
            machine.tableSpeedAdj = -20;
            Assert.Equal(-20, machine.tableSpeedAdj);
            machine.tableSpeedAdj = 21;
            Assert.Equal(0, machine.tableSpeedAdj);
            machine.rasterAdj = 15;
            Assert.Equal(15, machine.rasterAdj);
            machine.rasterAdj = -4;
            Assert.Equal(0, machine.rasterAdj);
            machine.vectorAdj = -2;
            Assert.Equal(-2, machine.vectorAdj);
            machine.vectorAdj = 4;
            Assert.Equal(0, machine.vectorAdj);
        }

        [Fact]
        public void RotaryStringCountsFromOneAndClampsAtBothEnds()
        {
            Machine machine = Machine.instanceOf();
            // The argument is the enum value plus one.
            Assert.Equal("rimDrive", machine.getRotaryString((int)JobRotTypes.RimDrive + 1));
            Assert.Equal("threeJawChuck", machine.getRotaryString((int)JobRotTypes.ThreeJaw + 1));
            // A value above the range returns the last name, and 0 returns the same as RimDrive.
            Assert.Equal("threeJawChuck", machine.getRotaryString(5));
            Assert.Equal("rimDrive", machine.getRotaryString(0));
        }
    }

    public class JobTests
    {
        [Fact]
        public void NewJobStartsIdleWithItsDefaultsAndTheSwitchesTurnThingsOn()
        {
            JobNet job = new JobNet(null);
            Assert.Equal("No Name Job", job.jobName);
            Assert.Equal(JobRes.Res600, job.curRes);
            Assert.Equal(1, job.jobCopies);
            Assert.Equal(-1, job.jobID);
            Assert.Equal(-1, job.jobResNumb);
            // All four switches start off.
            Assert.False(job.isBottomUp() || job.isAutoFocus() || job.isRotaryEnabled() || job.isRunning());

            job.makeBottomUp();
            job.setAutoFocus(true);
            job.setRotaryEnabled(true);
            job.setRotaryType((int)JobRotTypes.ThreeJaw);
            job.makeRunning();
            Assert.True(job.isBottomUp() && job.isAutoFocus() && job.isRotaryEnabled() && job.isRunning());
            // ThreeJaw's enum value is 1, and it is returned as stored.
            Assert.Equal(1, job.getRotaryType());

            job.makeDone();
            Assert.False(job.isRunning());
            // JobBase's string constructor sets the job name.
            Assert.Equal("cut", new JobBase("cut").jobName);
        }
    }

    public class FixedPointTests
    {
        [Fact]
        public void ConversionsScaleByFourThousandNinetySixAndTruncate()
        {
            // 1.5 * 4096 = 6144 and 3 * 4096 = 12288, while 0.0001 * 4096 is about 0.41 and
            // truncates to 0.
            Assert.Equal(6144, new FixedPoint(1.5).getNumber());
            Assert.Equal(12288, new FixedPoint(3).getNumber());
            Assert.Equal(0, new FixedPoint(0.0001).getNumber());
            Assert.Equal(1, (int)new FixedPoint(1.75));
            // The int cast rounds toward negative infinity: 1.75 gives 1 and -1.5 gives -2, not
            // -1.
            Assert.Equal(-2, (int)new FixedPoint(-1.5));
            FixedPoint raw = new FixedPoint();
            raw.setNumber(1.0);
            // setNumber stores its argument as the raw value, so 1.0 reads back as one raw unit,
            // 1/4096.
            Assert.Equal(1.0 / 4096, (double)raw);
        }

        [Fact]
        public void AddSubtractShiftAndNegate()
        {
            Assert.Equal(4.0, (double)(new FixedPoint(1.5) + new FixedPoint(2.5)));
            Assert.Equal(-1.0, (double)(new FixedPoint(1.5) - new FixedPoint(2.5)));
            // Shifts act on the raw value: >> 1 halves it and << 2 multiplies it by four.
            Assert.Equal(1.5, (double)(new FixedPoint(3.0) >> 1));
            Assert.Equal(12.0, (double)(new FixedPoint(3.0) << 2));
            Assert.Equal(-3.0, (double)(-new FixedPoint(3.0)));
            Assert.Equal(2.5, (double)new FixedPoint(-2.5).abs());
        }

        [Fact]
        public void IncrementAndDecrementChangeTheOperandByOne()
        {
            FixedPoint f = new FixedPoint(1.5);
            FixedPoint g = f;
            // g refers to f's instance and ++ changes that instance, so g reads 2.5; two
            // decrements then bring it to 0.5.
            f++;
            Assert.Equal(2.5, (double)g);
            g--;
            g--;
            Assert.Equal(0.5, (double)g);
        }

        [Fact]
        public void ComparisonsAndFuzzyUseTheRawValue()
        {
            FixedPoint one = new FixedPoint(1.0), two = new FixedPoint(2.0);
            Assert.True(one < two && two > one && one <= one && two >= one);
            Assert.False(one > two || two < one || one >= two || two <= one);
            Assert.True(one == new FixedPoint(1) && one != two);
            Assert.True(one.Equals(new FixedPoint(1.0)));
            // Equals compares only with another FixedPoint, so a double is not equal.
            Assert.False(one.Equals(1.0));
            // fuzzy is a strict bound on raw units. 1.1 is 4505 against 4096, a gap of 409, which
            // is under 819. 1.2 truncates to 4915, a gap of exactly 819, so it fails. 0.8 gives
            // 3276, a gap of 820.
            Assert.True(new FixedPoint(1.1).fuzzy(one, new FixedPoint(0.2)));
            Assert.False(new FixedPoint(1.2).fuzzy(one, new FixedPoint(0.2)));
            Assert.False(new FixedPoint(0.8).fuzzy(one, new FixedPoint(0.2)));
        }

        [Fact]
        public void MultiplyDivideAndSquareRootGiveTheValues()
        {
            Assert.Equal(6.0, (double)(new FixedPoint(2.0) * new FixedPoint(3.0)));
            // Signs carry through multiply and divide: -2.5 * 3 = -7.5 and -1.5 / 2 = -0.75.
            Assert.Equal(-7.5, (double)(new FixedPoint(-2.5) * new FixedPoint(3.0)));
            Assert.Equal(3.0, (double)(new FixedPoint(6.0) / new FixedPoint(2.0)));
            Assert.Equal(-0.75, (double)(new FixedPoint(-1.5) / new FixedPoint(2.0)));
            Assert.Equal(2.0, (double)new FixedPoint(4.0).sqrt());
            Assert.Equal(3.0, (double)new FixedPoint(9.0).sqrt());
            // The root is truncated to a raw step: the square root of 2 times 4096 is about
            // 5792.6, which is kept as 5792 and reads as 1.4140625.
            Assert.Equal(1.4140625, (double)new FixedPoint(2.0).sqrt());
        }
    }

    public class PointTests
    {
        [Fact]
        public void FixedPointPointsCompareByValueAndConvertFromOtherPoints()
        {
            EpFPoint a = new EpFPoint(2, 3);
            // x is a FixedPoint, so 2 * 4096 = 8192.
            Assert.Equal(8192, a.x.getNumber());
            Assert.True(a == new EpFPoint(new EpPoint(2, 3)));
            Assert.True(a == new EpFPoint(new EpDPoint(2.0, 3.0)));
            // Converting from a double point keeps the 0.5, so 3.5 differs from 3.
            Assert.True(a != new EpFPoint(new EpDPoint(2.0, 3.5)));
            Assert.True(a.Equals(new EpFPoint(2, 3)));
            Assert.Equal(new EpFPoint(2, 3).GetHashCode(), a.GetHashCode());
            // Equal points hash equal, and (3, 4) hashes to 5.
            Assert.Equal(5, new EpFPoint(3, 4).GetHashCode());
        }

        [Fact]
        public void PointsAddNegateAndCompareByValue()
        {
            Assert.True(new EpPoint(1, 2) + new EpPoint(3, 4) == new EpPoint(4, 6));
            Assert.True(-new EpPoint(1, -2) == new EpPoint(-1, 2));
            Assert.True(new EpPoint(1, 2) != new EpPoint(1, 3));
            Assert.True(new EpDPoint(0.5, 1) + new EpDPoint(1, 1) == new EpDPoint(1.5, 2));
            Assert.True(-new EpDPoint(0.5, -1) == new EpDPoint(-0.5, 1));
            // EpDPoint equality is exact on doubles, and 0.1 + 0.2 is not exactly 0.3.
            Assert.False(new EpDPoint(0.1 + 0.2, 0).Equals(new EpDPoint(0.3, 0)));
            EpCurvePoint curve = new EpCurvePoint(1, 2, 0.5, 3);
            Assert.True(curve == new EpCurvePoint(curve));
            Assert.True(curve != new EpCurvePoint(1, 2, 0.5, 4));
            // This curve point is not equal to a plain point with the same x and y.
            Assert.False(curve.Equals(new EpPoint(1, 2)));
        }

        [Fact]
        public void RectanglesCompareCornersAndMeasureEitherWay()
        {
            EpRect rect = new EpRect(10, 20, 4, 5);
            Assert.Equal(6, rect.dx());
            // dx and dy are distances between the corners: 10 and 4 give 6, and 20 and 5 give 15.
            Assert.Equal(15, rect.dy());
            Assert.True(rect == new EpRect(new EpPoint(10, 20), new EpPoint(4, 5)));
            Assert.True(rect != new EpRect(10, 20, 4, 6));
            EpRect copy = new EpRect(rect);
            rect.lr.x = 30;
            // The copy shares its corner points with rect, so moving rect.lr.x to 30 makes
            // copy.dx() 20, the distance from 10 either way.
            Assert.Equal(20, copy.dx());
        }
    }
}
