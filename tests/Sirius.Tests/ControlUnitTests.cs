/*
 * Checks, through the main window's private fields and methods, that the review lists each edited
 * setting against the control unit's EEPROM image, that an upload writes the image, and that the
 * cell helpers pack integers as hex. Each test starts from the shipped image, because
 * ProgramUnderTest deletes the stored image and the next read copies the initial one back.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Sirius.Tests
{
    public class ControlUnitTests
    {
        // Two edits on the rear unit as shipped: sensitivity medium to high, rear hazard zone S1 30 to 33 cm
        private static void EditTwoSettings(ProgramUnderTest program)
        {
            // Index 2 reads as high and index 1 as medium in the review text asserted below.
            program.Get<ComboBox>("Sensitivity_Selection").SelectedIndex = 2;
            program.Get<ZoneEditor>("Zone_Rear_Hazard_S1").Value = 33;
        }

        private static void GoToReview(ProgramUnderTest program)
        {
            // Two Next clicks lead from the parameters page past the zones page to the review
            // page.
            program.Click("btn_Next");
            program.Click("btn_Next");
        }

        [Fact]
        public void ReviewListsEachEditAndNothingWhenEqual()
        {
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                EditTwoSettings(program);
                GoToReview(program);
                string changes = program.Get<RichTextBox>("ConfigChangeIndicator").Text;
                Assert.Contains("1) Parkmaster sensitivity has been modified from medium to high", changes);
                Assert.Contains("2) Parkmaster rear sensor 1 hazard zone has been modified from 30 cm to 33 cm", changes);
                Assert.DoesNotContain("3)", changes);
                Assert.True(program.Get<Button>("btn_upload").Visible);

                // Setting both values back to the shipped ones and re-entering the review page
                // rebuilds the list, which now finds no difference.
                program.Get<ComboBox>("Sensitivity_Selection").SelectedIndex = 1;
                program.Get<ZoneEditor>("Zone_Rear_Hazard_S1").Value = 30;
                program.Click("btn_Back");
                program.Click("btn_Next");
                Assert.True(program.Get<Label>("ConfigNoChangesLabel").Visible);
                Assert.False(program.Get<RichTextBox>("ConfigChangeIndicator").Visible);
                Assert.Contains("Information", program.Messages);
            }
        }

        [Fact]
        public void UploadWritesTheUnitAndLeavesNothingToReview()
        {
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                EditTwoSettings(program);
                GoToReview(program);
                // Reading the image back shows what the unit holds: sensitivity index 2 in cell
                // [0,0], and 33 cm as hex 21 in cell [1,9].
                program.Click("btn_upload");
                string[,] unit = ControlUnit.ReadImage();
                Assert.Equal("02", unit[0, 0]);
                Assert.Equal("21", unit[1, 9]);
                Assert.True((bool)program.Call("ConfigEqual", new object[] { null }));
                Assert.False(program.Get<Button>("btn_upload").Visible);
                Assert.Contains("Information", program.Messages);
            }
        }

        [Fact]
        public void SensitivityOutsideTheFourNamesReadsUnknown()
        {
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                // Seven is not one of the four sensitivity names, so the unit's old value reads as
                // unknown.
                program.Get<EcuConfig>("ECURealConfig").Sensitivity = 7;
                GoToReview(program);
                Assert.Contains("sensitivity has been modified from unknown to medium", program.Get<RichTextBox>("ConfigChangeIndicator").Text);
            }
        }

        [Fact]
        public void ImageCellsAreReadAndWrittenRowByRowAndABadCellStopsTheWrite()
        {
            using (var program = new ProgramUnderTest())
            {
                program.Form = new MainForm();
                string[,] image = new string[16, 16];
                for (int i = 0; i < image.Length; i++) image[i / 16, i % 16] = "00";

                // write[2] is read back after the call, so the test sees the image whether it was
                // filled in place or replaced through a by-reference parameter. Offset 20 lands on
                // row 20 / 16 = 1, column 20 % 16 = 4, and 300 becomes hex 12C in cell [1,6].
                object[] write = { 20, new[] { 1, 2, 300 }, image };
                program.Call("write_data_2_cfg", write);
                image = (string[,])write[2];
                Assert.Equal(new[] { "01", "02", "12C" }, new[] { image[1, 4], image[1, 5], image[1, 6] });
                Assert.Equal(new[] { 1, 2, 300 }, (int[])program.Call("read_data_from_cfg", 20, 3, image));

                // The last cell no longer parses as hex. The write fails with a FormatException
                // wrapped by reflection, and cell [0,0], which offset 0 would set to 09, stays 00.
                image[15, 15] = "0xZZ";
                var error = Assert.Throws<TargetInvocationException>(() => program.Call("write_data_2_cfg", 0, new[] { 9 }, image));
                Assert.IsType<FormatException>(error.InnerException);
                Assert.Equal("00", image[0, 0]);
            }
        }
    }
}
