/*
 * Checks how the parameter and zone pages keep their drop-downs, zone editors and the two bumper
 * drawings in step, and what the page buttons and the front/rear switch restore from the unit.
 * Controls are reached by field name through ProgramUnderTest.
 */
using System.Drawing;
using System.Windows.Forms;
using Sirius.BumperVisualizationControls;
using Xunit;

namespace Sirius.Tests
{
    // The rear unit as shipped: rear distances at the third step (50 cm), front distances at the second,
    // rear hazard zone S1 30 cm
    public class PagesTests
    {
        [Fact]
        public void ChangedDistanceStepRebuildsTheBandsAndKeepsTheSelection()
        {
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                // Raising the third distance step to 80 rebuilds the band texts of both the rear
                // and the front lists.
                program.Get<NumericUpDown>("ThirdDist_par").Value = 80;
                ComboBox rearCenter = program.Get<ComboBox>("Dist_Rear_Center_par");
                Assert.Equal("From 75 to 84 cm", rearCenter.Items[2]);
                Assert.Equal("From 75 to 84 cm", program.Get<ComboBox>("Dist_Front_Side_par").Items[2]);
                // The selection survives the rebuild, and the drawing takes the new step of 80
                // instead of the old 50.
                Assert.Equal(2, rearCenter.SelectedIndex);
                Assert.Equal(80, program.Get<ZoneVisualization>("zoneVisualization1").Rear_Distance_Center);
            }
        }

        [Fact]
        public void ChosenDistanceReachesBothDrawingsAndTheSideZoneEditors()
        {
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                ZoneVisualization zones = program.Get<ZoneVisualization>("zoneVisualization1");
                int offsetBefore = zones.SideZoneOffset;
                // Rear side index 4 gives 70 cm in both drawings and shifts the zone drawing's
                // side offset. The side zone editors display that offset negated, while their
                // stored values stay unshifted.
                program.Get<ComboBox>("Dist_Rear_Side_par").SelectedIndex = 4;
                Assert.Equal(70, program.Get<SensorsDistanceVisualization>("sensorsDistanceVisualization1").Rear_Distance_Side);
                Assert.Equal(70, zones.Rear_Distance_Side);
                Assert.NotEqual(offsetBefore, zones.SideZoneOffset);
                Assert.Equal(-zones.SideZoneOffset, program.Get<ZoneEditor>("Zone_RearDynamicSide").Offset);
                Assert.Equal(-zones.SideZoneOffset, program.Get<ZoneEditor>("Zone_FrontStaticSide").Offset);
            }
        }

        [Fact]
        public void SideZoneEditSurvivesLeavingAndEnteringTheZonesPage()
        {
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                program.Click("btn_Next");
                // The review still lists this edit after leaving and re-entering the zones page,
                // so entering the page does not reload the side zone from the unit.
                program.Get<ZoneEditor>("Zone_RearDynamicSide").Value += 9;
                program.Click("btn_Back");
                program.Click("btn_Next");
                program.Click("btn_Next");
                Assert.Contains("rear sensor dynamic side zone has been modified", program.Get<RichTextBox>("ConfigChangeIndicator").Text);
                Assert.True(program.Get<Button>("btn_upload").Visible);
            }
        }

        [Fact]
        public void FrontRearSwitchPutsTheUnusedSideBackToTheUnit()
        {
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                program.Get<ZoneEditor>("Zone_Rear_Hazard_S1").Value = 44;
                program.Get<ComboBox>("Dist_Rear_Center_par").SelectedIndex = 0;
                // This control is not a Button, so Click raises OnClick directly.
                program.Click("LedCtrl_Front");
                LedIndicator front = program.Get<LedIndicator>("LedCtrl_Front");
                Assert.True(front.On);
                Assert.Equal(Color.LimeGreen, front.Color);
                Assert.Equal(SensorsDistanceVisualization.SystemMode.Front, program.Get<SensorsDistanceVisualization>("sensorsDistanceVisualization1").FrontRear);
                Assert.Equal(ZoneVisualization.SystemMode.Front, program.Get<ZoneVisualization>("zoneVisualization1").FrontRear);
                // The unsaved rear edits are gone: the editor is back at 30 cm and the list at
                // index 2, which is 50 cm.
                Assert.Equal(30, program.Get<ZoneEditor>("Zone_Rear_Hazard_S1").Value);
                Assert.Equal(2, program.Get<ComboBox>("Dist_Rear_Center_par").SelectedIndex);
                Assert.Equal(50, program.Get<ZoneVisualization>("zoneVisualization1").Rear_Distance_Center);
                // A second click on the switch discards the front band just picked and restores
                // the shipped index 1.
                program.Get<ComboBox>("Dist_Front_Center_par").SelectedIndex = 4;
                program.Click("LedCtrl_Front");
                Assert.Equal(1, program.Get<ComboBox>("Dist_Front_Center_par").SelectedIndex);
            }
        }

        [Fact]
        public void VehicleTestPageClearsTheUnitsSideAndTheMeasurements()
        {
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                LedIndicator rear = program.Get<LedIndicator>("Rear_Left_Sec_1");
                LedIndicator front = program.Get<LedIndicator>("Front_Left_Sec_1");
                rear.On = front.On = true;
                rear.Color = front.Color = Color.Blue;
                TextBox m11 = program.Get<TextBox>("GF_M11_ind");
                m11.Text = "12";
                m11.BackColor = Color.Red;
                program.Click("btn_Next");
                program.Click("btn_Next");
                // The vehicle test page turns off and reds the rear indicators, leaves the front
                // ones as set, empties and uncolours the measurement box, and hides the error
                // status.
                program.Click("btn_End");
                Assert.False(rear.On);
                Assert.Equal(Color.Red, rear.Color);
                Assert.True(front.On);
                Assert.Equal(Color.Blue, front.Color);
                Assert.Equal("", m11.Text);
                Assert.Equal(SystemColors.Window, m11.BackColor);
                Assert.False(program.Get<TextBox>("txtPASErrorStatus").Visible);
            }
        }
    }
}
