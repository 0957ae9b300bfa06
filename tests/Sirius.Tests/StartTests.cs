/*
 * Walks the pages from parameters through zones and review to the vehicle test page. Two Back
 * clicks then lead to the zones page, so Back from the vehicle test page returns to the review.
 */
using System.Windows.Forms;
using Xunit;

namespace Sirius.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormOpensAndStepsThroughItsPages()
        {
            using (var program = new ProgramUnderTest())
            {
                program.Start();
                Assert.True(program.Get<Control>("tbl_Page_Parameters").Visible);
                program.Click("btn_Next");
                Assert.True(program.Get<Control>("tbl_Page_Zones").Visible);
                program.Click("btn_Next");
                Assert.True(program.Get<Control>("tbl_Page_6_main_ctrls").Visible);
                // The review page leads on by btn_End, not btn_Next.
                program.Click("btn_End");
                Assert.True(program.Get<Control>("tbl_Page_VehicleTest").Visible);
                program.Click("btn_Back");
                program.Click("btn_Back");
                Assert.True(program.Get<Control>("tbl_Page_Zones").Visible);
            }
        }
    }
}
