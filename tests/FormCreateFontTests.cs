/*
 * xUnit tests that drive FormCreateFont as a user would: the form is shown without a modal loop,
 * controls are found by name, mouse and label clicks are raised through the protected On methods,
 * and results are read from public fields such as symBits. The default state they rely on is an
 * 8x12 glyph in mode 1, named "New font 8x12". A modal dialog is answered by arming Ui.OnModal
 * before the click that opens it, because ShowDialog blocks until the dialog closes; Ui.Rethrow
 * then reports a failure raised inside it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArduinoFontEditor.Tests
{
    public class FormCreateFontTests
    {
        /// <summary>
        /// The callback is armed first because the BTN_ImportCustom click returns only once the
        /// import dialog has closed.
        /// </summary>
        static void Import(FormCreateFont f, string text)
        {
            Ui.OnModal<FormImportSymbolData>(d =>
            {
                Ui.Find<TextBox>(d, "TBX_Bytes").Text = text;
                Ui.Find<Button>(d, "BTN_OK").PerformClick();
            });
            Ui.Find<Button>(f, "BTN_ImportCustom").PerformClick();
            Ui.Rethrow();
        }

        [Fact]
        public void PixXDrivesPixYThroughProportionAndRebuildsGlyph()
        {
            using (FormCreateFont f = Ui.Shown<FormCreateFont>())
            {
                Assert.Equal(12, Ui.Find<NumericUpDown>(f, "NMR_PixY").Value);

                Ui.Find<NumericUpDown>(f, "NMR_PixX").Value = 16;
                // With the default proportion PixY follows PixX by a factor of 1.5: 8 gives 12, 16
                // gives 24, and the glyph becomes 16 × 24 = 384 bits.
                Assert.Equal(24, Ui.Find<NumericUpDown>(f, "NMR_PixY").Value);
                Assert.Equal(16 * 24, f.symTotalBits);
                // In mode 1 a line holds as many bits as the glyph is wide; the mode-zero test
                // shows the height used instead.
                Assert.Equal(16, f.symBitsToLine);

                Ui.Find<NumericUpDown>(f, "NMR_Prop").Value = 2;
                Assert.Equal(32, Ui.Find<NumericUpDown>(f, "NMR_PixY").Value);
                Assert.Equal(16 * 32, f.symTotalBits);
                // The bit array itself is rebuilt at the new size, 16 × 32 = 512, not just the
                // total.
                Assert.Equal(16 * 32, f.symBits.Length);
            }
        }

        [Fact]
        public void ProportionPastTheOtherSpinnersMaximumLeavesItInRange()
        {
            using (FormCreateFont f = Ui.Shown<FormCreateFont>())
            {
                NumericUpDown x = Ui.Find<NumericUpDown>(f, "NMR_PixX");
                NumericUpDown y = Ui.Find<NumericUpDown>(f, "NMR_PixY");
                NumericUpDown prop = Ui.Find<NumericUpDown>(f, "NMR_Prop");

                x.Value = 128;
                prop.Value = 2;
                // At 128 wide, a proportion of 2 asks for 256 rows, past PixY's maximum, so PixY
                // keeps its 12 rather than being pushed out of range.
                Assert.Equal(12, y.Value);

                Ui.Find<NumericUpDown>(f, "NMR_Mode").Value = 0;
                y.Value = 128;
                prop.Value = 1.5m;
                // In mode 0 with PixY at 128, a new proportion leaves PixX at 128 too, so the
                // glyph stays 128 × 128 = 16384 bits.
                Assert.Equal(128, x.Value);
                Assert.Equal(128 * 128, f.symTotalBits);
            }
        }

        [Fact]
        public void ModeZeroSwitchesToVerticalBytes()
        {
            using (FormCreateFont f = Ui.Shown<FormCreateFont>())
            {
                Ui.Find<NumericUpDown>(f, "NMR_Mode").Value = 0;

                Assert.Equal(0, f.sMode);
                // Mode 0 stores vertical bytes: a line is the 12-pixel height, PixY cannot go
                // below one byte of 8, and PixX can go down to 1.
                Assert.Equal(12, f.symBitsToLine);
                Assert.Equal(8, Ui.Find<NumericUpDown>(f, "NMR_PixY").Minimum);
                Assert.Equal(1, Ui.Find<NumericUpDown>(f, "NMR_PixX").Minimum);

                // A byte runs down a column, least significant bit at the top.
                Import(f, "0x01, 0, 0x80");
                // The asserted indices follow the byte stream, least significant bit first: 0x01
                // is bit 0 of byte 0, index 0, and 0x80 is bit 7 of byte 2, index 2 × 8 + 7 = 23.
                Assert.Equal(new[] { 0, 16 + 7 }, Ui.OnBits(f.symBits));
            }
        }

        [Fact]
        public void FillClearChessAndInvertSetTheGlyph()
        {
            using (FormCreateFont f = Ui.Shown<FormCreateFont>())
            {
                Ui.Find<Button>(f, "BTN_Fill").PerformClick();
                Assert.All(f.symBits, b => Assert.True(b));

                Ui.Find<Button>(f, "BTN_Invert").PerformClick();
                Assert.All(f.symBits, b => Assert.False(b));

                Ui.Find<Button>(f, "BTN_Chess").PerformClick();
                // The chess pattern alternates along each 8-pixel row and starts each row opposite
                // the one above, so 48 of the 96 cells are set.
                Assert.Equal(new[] { true, false, true, false, true, false, true, false }, f.symBits.Take(8));
                Assert.Equal(new[] { false, true, false, true, false, true, false, true }, f.symBits.Skip(8).Take(8));
                Assert.Equal(48, Ui.OnBits(f.symBits).Length);

                Ui.Find<Button>(f, "BTN_Invert").PerformClick();
                // Invert flips every cell, so cell 0 turns off and cell 8, the first of row 1,
                // turns on.
                Assert.False(f.symBits[0]);
                Assert.True(f.symBits[8]);

                Ui.Find<Button>(f, "BTN_Clear").PerformClick();
                Assert.All(f.symBits, b => Assert.False(b));
            }
        }

        [Fact]
        public void StartAndLengthLabelsStepThroughPresetsAndLeaveOtherValues()
        {
            using (FormCreateFont f = Ui.Shown<FormCreateFont>())
            {
                Label start = Ui.Find<Label>(f, "LBL_Start");
                Label lenght = Ui.Find<Label>(f, "LBL_Lenght");
                NumericUpDown nStart = Ui.Find<NumericUpDown>(f, "NMR_Start");
                NumericUpDown nLenght = Ui.Find<NumericUpDown>(f, "NMR_Lenght");

                // Each start-label click sets both spinners to the next of four start/length
                // presets, wrapping from 0/255 back to 32/94.
                foreach (int[] next in new[] { new[] { 32, 94 }, new[] { 48, 10 }, new[] { 65, 61 }, new[] { 0, 255 }, new[] { 32, 94 } })
                {
                    Ui.Call(start, "OnClick", EventArgs.Empty);
                    Assert.Equal(next, new[] { (int)nStart.Value, (int)nLenght.Value });
                }
                nStart.Value = 7;
                Ui.Call(start, "OnClick", EventArgs.Empty);
                // A start that matches no preset stays as typed.
                Assert.Equal(7, nStart.Value);

                // The length label steps only the length, through 1, 10, 61, 94 and 255; from the
                // 94 left above the next is 255.
                foreach (int next in new[] { 255, 1, 10, 61, 94 })
                {
                    Ui.Call(lenght, "OnClick", EventArgs.Empty);
                    Assert.Equal(next, nLenght.Value);
                }
                nLenght.Value = 7;
                Ui.Call(lenght, "OnClick", EventArgs.Empty);
                Assert.Equal(7, nLenght.Value);
            }
        }

        [Fact]
        public void CreateAndCancelSetDialogResultAndClosingFillsTheFields()
        {
            // OK copies the controls into the public fields; the description was never edited, so
            // it keeps its 8x12 default.
            FormCreateFont f = Ui.Shown<FormCreateFont>();
            Ui.Find<NumericUpDown>(f, "NMR_Start").Value = 48;
            Ui.Find<NumericUpDown>(f, "NMR_Lenght").Value = 10;
            Ui.Find<TextBox>(f, "TBX_FntName").Text = "Digits";
            Ui.Find<Button>(f, "BTN_OK").PerformClick();

            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(48, f.fntStart);
            Assert.Equal(10, f.fntLenght);
            Assert.Equal("Digits", f.fntName);
            Assert.Equal("Description of new font 8x12", f.fntDescr);

            f = Ui.Shown<FormCreateFont>();
            Ui.Find<Button>(f, "BTN_Cancel").PerformClick();
            Assert.Equal(DialogResult.Cancel, f.DialogResult);
            // Cancel still fills the fields, so fntName holds the default, but the result is
            // Cancel and Main prints only on OK.
            Assert.Equal("New font 8x12", f.fntName);
        }

        [Fact]
        public void LeftMoveOverACellSetsItAndRightMoveClearsIt()
        {
            using (FormCreateFont f = Ui.Shown<FormCreateFont>())
            {
                // AtCell aims at a cell's centre as last painted, so the form must already be
                // shown and drawn. A move with the left button held sets the cell; with the right
                // button it clears it.
                Ui.Call(f, "OnMouseMove", Ui.AtCell(f, MouseButtons.Left, 1));
                Ui.Call(f, "OnMouseMove", Ui.AtCell(f, MouseButtons.Left, 2));
                Assert.Equal(new[] { 1, 2 }, Ui.OnBits(f.symBits));

                Ui.Call(f, "OnMouseMove", Ui.AtCell(f, MouseButtons.Right, 1));
                Assert.Equal(new[] { 2 }, Ui.OnBits(f.symBits));
            }
        }

        [Fact]
        public void ClickSetsTheCellUnderThePointerAndAClickOutsideChangesNothing()
        {
            using (FormCreateFont f = Ui.Shown<FormCreateFont>())
            {
                // Moving first with no button lets the form track the cell under the pointer,
                // which the press and release then set.
                Ui.Call(f, "OnMouseMove", Ui.AtCell(f, MouseButtons.None, 3));
                Ui.Call(f, "OnMouseDown", Ui.AtCell(f, MouseButtons.Left, 3));
                Ui.Call(f, "OnMouseUp", Ui.AtCell(f, MouseButtons.Left, 3));
                Assert.Equal(new[] { 3 }, Ui.OnBits(f.symBits));

                MouseEventArgs outside = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
                // Point (1, 1) lies on no cell, so the same sequence there changes nothing.
                Ui.Call(f, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
                Ui.Call(f, "OnMouseDown", outside);
                Ui.Call(f, "OnMouseUp", outside);
                Assert.Equal(new[] { 3 }, Ui.OnBits(f.symBits));
                // The copy array, which a Ctrl+drag shifts, has it too: the glyph's first line
                // starts at 96 + 4 there.
                Assert.Equal(new[] { 100 + 3 }, Ui.OnBits(Ui.Get<bool[]>(f, "symbCopyMoveTest")));
            }
        }

        [Fact]
        public void ImportCustomLoadsTheBytesIntoTheGlyph()
        {
            using (FormCreateFont f = Ui.Shown<FormCreateFont>())
            {
                Ui.Find<Button>(f, "BTN_Fill").PerformClick();
                // After Fill, only cells 0 and 15 remain, so the import replaces the whole glyph.
                // In mode 1, rows are horizontal bytes with the most significant bit leftmost:
                // 0x80 gives cell 0, and 0x01 gives cell 15.
                Import(f, "0x80, 0x01");
                Assert.Equal(new[] { 0, 15 }, Ui.OnBits(f.symBits));
            }
        }

        [Fact]
        public void ImportWithABadTokenKeepsTheDialogOpenAndTheGlyphAsItWas()
        {
            using (FormCreateFont f = Ui.Shown<FormCreateFont>())
            {
                Ui.Find<Button>(f, "BTN_Chess").PerformClick();
                bool[] before = (bool[])f.symBits.Clone();
                string selected = string.Empty;

                // "0x18, 0x1G, 300" stops on 0x1G before 300 is reached, and "0x18, 300" stops on
                // 300; Visible tells whether the dialog stayed open, and its selection is the
                // failing token.
                Ui.OnModal<FormImportSymbolData>(d =>
                {
                    // A bad hex token, then a decimal one past a byte.
                    foreach (string text in new[] { "0x18, 0x1G, 300", "0x18, 300" })
                    {
                        Ui.Find<TextBox>(d, "TBX_Bytes").Text = text;
                        Ui.Find<Button>(d, "BTN_OK").PerformClick();
                        if (d.Visible) selected += Ui.Find<TextBox>(d, "TBX_Bytes").SelectedText + ";";
                    }
                    Ui.Find<Button>(d, "BTN_Cancel").PerformClick();
                });
                Ui.Find<Button>(f, "BTN_ImportCustom").PerformClick();
                Ui.Rethrow();

                Assert.Equal("0x1G;300;", selected);
                // Cancelling after the failed attempts leaves the chess pattern exactly as it was.
                Assert.Equal(before, f.symBits);
            }
        }

        [Fact]
        public void SizeButtonSetsTheGlyphToItsSize()
        {
            using (FormCreateFont f = Ui.Shown<FormCreateFont>())
            {
                Ui.Find<Button>(f, "BTN_16X24").PerformClick();

                Assert.Equal(16, f.symbPixelsX);
                Assert.Equal(24, f.symbPixelsY);
                // 16 × 24 = 384 bits make 48 bytes, and the default name follows the new size.
                Assert.Equal(48, f.symTotalBytes);
                Assert.Equal("New font 16x24", Ui.Find<TextBox>(f, "TBX_FntName").Text);

                // Pressed from the keyboard while the pointer rests on a cell that 8x12 lacks.
                Ui.Call(f, "OnMouseMove", Ui.AtCell(f, MouseButtons.None, 300));
                // Cell 300 exists among 16x24's 384 cells but not among 8x12's 96, so the next
                // move must cope with a pointer past the new array.
                Ui.Find<Button>(f, "BTN_8X12").PerformClick();
                Ui.Call(f, "OnMouseMove", Ui.AtCell(f, MouseButtons.None, 0));
                Assert.Equal(96, f.symBits.Length);
            }
        }

        [Fact]
        public void StartPrintsWhatCreateHandsOnAndNothingOnCancel()
        {
            // Main writes to Console.Out, so its output is captured here, and the real writer is
            // restored in finally even when an assert fails.
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Ui.OnModal<FormCreateFont>(d =>
                {
                    Ui.Find<NumericUpDown>(d, "NMR_Start").Value = 32;
                    Ui.Find<Button>(d, "BTN_OK").PerformClick();
                });
                // Empty args take Main's create-font path, whose ShowDialog the armed callback
                // answers.
                typeof(FormCreateFont).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
                Ui.Rethrow();

                Ui.OnModal<FormCreateFont>(d => Ui.Find<Button>(d, "BTN_Cancel").PerformClick());
                // This run cancels, so Main prints nothing and the captured text holds a single
                // line.
                typeof(FormCreateFont).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
                Ui.Rethrow();
            }
            finally
            {
                Console.SetOut(console);
            }

            // Start is the 32 set above and every other value a default; "lenght" is spelled as
            // Main prints it.
            Assert.Equal("New font 8x12; Description of new font 8x12; start 32, lenght 1; 8x12, mode 1" + Environment.NewLine, output.ToString());
        }
    }
}
