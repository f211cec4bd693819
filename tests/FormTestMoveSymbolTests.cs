/*
 * Tests FormTestMoveSymbol, whose 16x8 glyph lives in the private symbTestBits and whose work
 * buffer, symbCopyMoveTest, can be shown with CBX_ShowCopyArray. Private state is read by
 * reflection through Ui.Get, and the move buttons are pressed by raising their MouseDown and
 * MouseUp.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArduinoFontEditor.Tests
{
    public class FormTestMoveSymbolTests
    {
        static bool[] Glyph(FormTestMoveSymbol f)
        {
            // Ui.Get returns the form's own array, which the form rewrites in place, so the clone
            // keeps a snapshot that later moves cannot change.
            return (bool[])Ui.Get<bool[]>(f, "symbTestBits").Clone();
        }

        /// <summary>
        /// Press and release a move button, as its MouseDown and MouseUp bring it.
        /// </summary>
        static void Press(FormTestMoveSymbol f, string button)
        {
            // (5, 5) lies inside the button, in its own client coordinates.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Ui.Call(Ui.Find<Button>(f, button), "OnMouseDown", e);
            Ui.Call(Ui.Find<Button>(f, button), "OnMouseUp", e);
        }

        /// <summary>
        /// 16x8 pixels, two bytes a row, most significant bit leftmost.
        /// </summary>
        static bool[] Bits(byte[] bytes)
        {
            // Cell i is bit 7 − i % 8 of byte i / 8, so cell 0 is byte 0's most significant bit
            // and cell 16 starts row 2; 170, binary 10101010, gives on, off, on, off.
            return Enumerable.Range(0, bytes.Length * 8).Select(i => ((bytes[i / 8] >> (7 - i % 8)) & 1) == 1).ToArray();
        }

        [Fact]
        public void MoveButtonsShiftTheGlyphOneStepWithWrapAround()
        {
            using (FormTestMoveSymbol f = Ui.Shown<FormTestMoveSymbol>())
            {
                Ui.Find<NumericUpDown>(f, "NMR_TestSymbol").Value = 1;
                bool[] glyph = Glyph(f);

                Press(f, "BTN_ToLeft");
                // One step left puts old cells 1 to 15 at 0 to 14; the right step restoring the
                // whole glyph shows the cell that fell off wrapped round.
                Assert.Equal(glyph.Skip(1).Take(15), Glyph(f).Take(15));
                Press(f, "BTN_ToRight");
                Assert.Equal(glyph, Glyph(f));

                Press(f, "BTN_ToTop");
                // One step up makes the old second row, cells 16 to 31, the first; down restores
                // the glyph.
                Assert.Equal(glyph.Skip(16).Take(16), Glyph(f).Take(16));
                Press(f, "BTN_ToBottom");
                Assert.Equal(glyph, Glyph(f));
            }
        }

        [Fact]
        public void PaintedPixelSurvivesLeavingTheGlyphAndTheWorkBufferView()
        {
            using (FormTestMoveSymbol f = Ui.Shown<FormTestMoveSymbol>())
            {
                // Pattern 2 is empty, so only painted cells are on.
                Ui.Find<NumericUpDown>(f, "NMR_TestSymbol").Value = 2;

                // A click, then the pointer straight out of the glyph and onto a move button.
                Ui.Call(f, "OnMouseMove", Ui.AtCell(f, MouseButtons.None, 117));
                Ui.Call(f, "OnMouseDown", Ui.AtCell(f, MouseButtons.Left, 117));
                Ui.Call(f, "OnMouseUp", Ui.AtCell(f, MouseButtons.Left, 117));
                Ui.Call(f, "OnMouseLeave", EventArgs.Empty);
                Press(f, "BTN_ToLeft");
                // Cell 117 is row 7, column 5; the click survived the pointer leaving, and the
                // left step took it to 116.
                Assert.Equal(new[] { 116 }, Ui.OnBits(Glyph(f)));

                // Painted in the work buffer's view, inside the glyph's window (row 6, column 12 is
                // the glyph's row 2, column 4), then the pointer moves on to the next cell.
                CheckBox copy = Ui.Find<CheckBox>(f, "CBX_ShowCopyArray");
                copy.Checked = true;
                Ui.Call(f, "OnMouseMove", Ui.AtCell(f, MouseButtons.Left, 204));
                Ui.Call(f, "OnMouseMove", Ui.AtCell(f, MouseButtons.None, 205));
                Assert.True(Ui.Get<bool[]>(f, "symbCopyMoveTest")[204]);
                // A work-buffer row is 32 cells, 6 × 32 + 12 = 204, and the glyph cell is 2 × 16 +
                // 4 = 36.
                Assert.Equal(new[] { 36, 116 }, Ui.OnBits(Glyph(f)));

                // The view switches back under a cell that the glyph view lacks.
                Ui.Call(f, "OnMouseMove", Ui.AtCell(f, MouseButtons.None, 400));
                copy.Checked = false;
                Ui.Call(f, "OnMouseMove", Ui.AtCell(f, MouseButtons.None, 0));
                // Cell 400 exists only in the work buffer's view; switching back there and moving
                // to cell 0 leaves the glyph unchanged.
                Assert.Equal(new[] { 36, 116 }, Ui.OnBits(Glyph(f)));
            }
        }

        [Fact]
        public void PatternSpinnerSwitchesBetweenTheFourTestPatterns()
        {
            using (FormTestMoveSymbol f = Ui.Shown<FormTestMoveSymbol>())
            {
                NumericUpDown pattern = Ui.Find<NumericUpDown>(f, "NMR_TestSymbol");

                pattern.Value = 1;
                Assert.Equal(Bits(new byte[] { 0, 0, 53, 84, 32, 0, 46, 252, 63, 116, 0, 4, 42, 172, 0, 0 }), Glyph(f));
                pattern.Value = 2;
                Assert.All(Glyph(f), b => Assert.False(b));
                pattern.Value = 3;
                Assert.All(Glyph(f), b => Assert.True(b));
                pattern.Value = 0;
                // Pattern 0 is the chess pattern: 170 and 85 alternate every two bytes, that is
                // every row.
                Assert.Equal(Bits(new byte[] { 170, 170, 85, 85, 170, 170, 85, 85, 170, 170, 85, 85, 170, 170, 85, 85 }), Glyph(f));
            }
        }

        [Fact]
        public void ToArrayAndToSymbolCopyBetweenTheGlyphAndTheWorkBuffer()
        {
            using (FormTestMoveSymbol f = Ui.Shown<FormTestMoveSymbol>())
            {
                bool[] glyph = Ui.Get<bool[]>(f, "symbTestBits");
                // The form's own array, not a copy, so writes here reach the form.
                Assert.True(glyph[0]);

                glyph[0] = false;
                Ui.Find<Button>(f, "BTN_ToSymbol").PerformClick();
                // ToSymbol copies the work buffer back into the glyph, restoring cell 0.
                Assert.True(glyph[0]);

                glyph[0] = false;
                Ui.Find<Button>(f, "BTN_ToArray").PerformClick();
                Ui.Find<Button>(f, "BTN_ToSymbol").PerformClick();
                // ToArray first stores the cleared cell in the work buffer, so the following
                // ToSymbol keeps it off.
                Assert.False(glyph[0]);
            }
        }
    }
}
