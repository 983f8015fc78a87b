/*
 * Drives the numeric text boxes and radio display controls as a user would. Protected key handlers
 * are called through small subclasses, or through reflection where the box sits inside another
 * control. Each test instance sets the invariant culture and restores the previous one in Dispose,
 * so '.' is always the decimal separator here. The tests check value tracking, key filtering,
 * clamping on Return, tuning-step snapping, single event raising and channel lookup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Galtebex.NumTextLibrary;
using Galtebex.ZenmeLia;
using ZenmeLia;
using Xunit;

namespace TargetTrack.Tests
{
    public class NumTextTests : IDisposable
    {
        /// <summary>
        /// Captured while the test object is created, before the constructor replaces it.
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public NumTextTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = culture;
        }

        // Types a key or presses Return the way a user does.
        private class TypedInt : IntText
        {
            /// <summary>
            /// True when the key handler leaves the key unhandled, which means the box accepts the
            /// character.
            /// </summary>
            public bool Takes(char c) { var e = new KeyPressEventArgs(c); OnKeyPress(e); return !e.Handled; }
            public void PressReturn() { OnKeyDown(new KeyEventArgs(Keys.Return)); }
        }

        private class TypedFloat : FloatText
        {
            public bool Takes(char c) { var e = new KeyPressEventArgs(c); OnKeyPress(e); return !e.Handled; }
            public void PressReturn() { OnKeyDown(new KeyEventArgs(Keys.Return)); }
        }

        private class TypedIP : IPText
        {
            public bool Takes(char c) { var e = new KeyPressEventArgs(c); OnKeyPress(e); return !e.Handled; }
        }

        /// <summary>
        /// Used for boxes the test cannot subclass, such as the entry inside FrequencyControl.
        /// Reflection on Control.OnKeyDown still runs the box's override.
        /// </summary>
        private static void PressReturn(Control box)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
        }

        [Fact]
        public void IntText_ValueFollowsText_SignModeFiltersKeys_ReturnClampsUnlessLimitsEqual()
        {
            var box = new TypedInt { IntMode = IntText.INT_SIGN.Unsigned, MinValue = 1, MaxValue = 20 };
            box.Text = "42";
            Assert.Equal(42, box.Value);
            // Text that does not parse leaves Value at its last good number.
            box.Text = "";
            Assert.Equal(42, box.Value);
            box.Text = "42";
            // With the caret at the start, an unsigned box refuses '-' and letters but takes a
            // digit.
            box.SelectionStart = 0;
            Assert.False(box.Takes('-'));
            Assert.False(box.Takes('x'));
            Assert.True(box.Takes('7'));
            // Return clamps 42 to MaxValue 20 and rewrites the text.
            box.PressReturn();
            Assert.Equal(20, box.Value);
            Assert.Equal("20", box.Text);

            // Equal limits, here both 0, turn clamping off, so 500 is kept.
            box.MinValue = box.MaxValue = 0;
            box.Text = "500";
            box.PressReturn();
            Assert.Equal(500, box.Value);

            var signed = new TypedInt { IntMode = IntText.INT_SIGN.SIGNED };
            Assert.True(signed.Takes('-'));
            signed.Text = "-3";
            Assert.Equal(-3, signed.Value);
            // The caret sits after "-3", and a second '-' is refused there even in signed mode.
            signed.SelectionStart = 2;
            Assert.False(signed.Takes('-'));
        }

        [Fact]
        public void FloatText_CodeValueKept_TypedTextParsed_OneSeparator_ReturnClampsAndFormats()
        {
            // The format gives at least four and at most six decimals, e.g. 360 → "360.0000".
            var box = new TypedFloat { Format = "###0.0000##", MinValue = 0, MaxValue = 359.99 };
            // A value set from code is kept even above MaxValue; only Return clamps.
            box.Value = 360;
            Assert.Equal("360.0000", box.Text);
            Assert.Equal(360, box.Value);
            box.Text = "146.52";
            Assert.Equal(146.52, box.Value);
            // Non-numeric text keeps the last parsed value, 146.52.
            box.Text = "Scanning";
            Assert.Equal(146.52, box.Value);
            box.Text = "1.5";
            // "1.5" already has a separator, so another '.' is refused at the end while digits are
            // taken.
            box.SelectionStart = 3;
            Assert.False(box.Takes('.'));
            Assert.True(box.Takes('2'));
            // On Return, 400 is clamped to 359.99 and shown as "359.9900".
            box.Text = "400";
            box.PressReturn();
            Assert.Equal(359.99, box.Value);
            Assert.Equal("359.9900", box.Text);
        }

        [Fact]
        public void IPText_TakesOnlyDottedQuadText()
        {
            // After three octets, a dot and a digit are accepted and a letter is not.
            var box = new TypedIP { Text = "192.168.1" };
            box.SelectionStart = box.Text.Length;
            Assert.True(box.Takes('.'));
            Assert.True(box.Takes('0'));
            Assert.False(box.Takes('a'));
            // With four octets complete, neither another digit nor another dot is accepted at the
            // end.
            box.Text = "192.168.1.25";
            box.SelectionStart = box.Text.Length;
            Assert.False(box.Takes('6'));
            Assert.False(box.Takes('.'));
        }

        // Picks a tuning step from the drop-down as a mouse click does (ItemClicked).
        private static void PickStep(FrequencyControl control, string step)
        {
            // Find searches all children, and [0] throws if the tuning-step panel is missing. Its
            // context menu holds the step items.
            ContextMenuStrip menu = control.Controls.Find("tuningStepPanel", true)[0].ContextMenuStrip;
            ToolStripItem item = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == step);
            // OnItemClicked raises ItemClicked just as a mouse click on the item does.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(item) });
        }

        [Fact]
        public void FrequencyControl_StepSnapKeepsExactMultiples()
        {
            var control = new FrequencyControl();
            // 446.0 MHz is already a multiple of 5 kHz (89200 × 5 kHz), so the new step leaves it
            // unchanged.
            control.FrequencySetting = 446.0;
            PickStep(control, "5 kHz");
            Assert.Equal(446.0, control.FrequencySetting);
            // 145.53 MHz is 5821.2 × 25 kHz, so it snaps to 5821 × 25 kHz = 145.525 MHz.
            control.FrequencySetting = 145.53;
            PickStep(control, "25 kHz");
            Assert.Equal(145.525, control.FrequencySetting);
        }

        [Fact]
        public void FrequencyControl_TypedFrequencyRaisesFrequencyChangedOnce()
        {
            var control = new FrequencyControl();
            int raised = 0;
            control.FrequencyChanged += (s, e) => raised++;
            // The entry is the FloatText inside the control, reached by name.
            var entry = (FloatText)control.Controls.Find("frequencyEntry", true)[0];
            entry.Text = "147.5";
            PressReturn(entry);
            // Setting the text and pressing Return together may raise FrequencyChanged only once.
            Assert.Equal(1, raised);
            Assert.Equal(147.5, control.FrequencySetting);
        }

        [Fact]
        public void KnobSetting_HeightStaysWhenShowDisplayOrFontIsSetAgain()
        {
            // Setting ShowDisplay and DisplayFont again to the same values must not change the
            // height set by the first ShowDisplay.
            var knob = new KnobSetting { Width = 43 };
            knob.ShowDisplay = true;
            int height = knob.Height;
            knob.ShowDisplay = true;
            knob.DisplayFont = knob.DisplayFont;
            Assert.Equal(height, knob.Height);
        }

        [Fact]
        public void FrequencyDisplay_ScanFlashAlternatesColours()
        {
            var display = new FrequencyDisplay();
            var box = display.Controls.Find("frequencyDisplayText", true)[0];
            // The private timer handler is called directly, so the test does not wait for the real
            // timer.
            MethodInfo tick = typeof(FrequencyDisplay).GetMethod("scanningTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            // Scanning is set before the ticks, and the two ticks must leave different background
            // colours.
            display.Scanning = true;
            tick.Invoke(display, new object[] { null, EventArgs.Empty });
            var first = box.BackColor;
            tick.Invoke(display, new object[] { null, EventArgs.Empty });
            var second = box.BackColor;
            display.Scanning = false;
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void FrequencyDisplay_FrequencyChecksItsChannelWhenADisabledOneComesFirst()
        {
            var display = new FrequencyDisplay();
            // The first channel is disabled and has another frequency, so the lookup must not stop
            // at it.
            var wanted = new Channel { Name = "WX1", Frequency = 162.55, Enabled = true };
            display.ChannelList = new List<Channel>
            {
                new Channel { Name = "Off", Frequency = 100.0, Enabled = false },
                wanted,
                new Channel { Name = "WX2", Frequency = 162.4, Enabled = true },
            };
            display.Frequency = 162.55;
            Assert.Same(wanted, display.SelectedChannel);
            // The label shows the frequency with three decimals, then the channel name.
            Assert.Equal("162.550 WX1", display.Controls.Find("channelLabel", true)[0].Text);
        }
    }
}
