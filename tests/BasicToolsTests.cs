/*
 * Checks how BOError clears linked messages when its numbers are set, and that RegistrySettings
 * saves a value, reads it back, and reads an unknown name as empty. Parallel runs are turned off
 * for the whole assembly, because the test classes share saved settings and the static state of
 * BLDataAccess.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class BasicToolsTests
    {
        [Fact]
        public void BOErrorClearingRules()
        {
            BOError objErr = new BOError();
            objErr.ValidationMessage = "Check";
            objErr.ErrorMessage = "Failed";
            // Setting ErrorMessage also replaces ValidationMessage.
            Assert.Equal("Failed", objErr.ValidationMessage);

            objErr.ErrorName = "Connection";
            objErr.ErrorNumber = 5;
            Assert.Equal("Failed", objErr.ErrorMessage);
            // A zero ValidationNumber clears only the validation text, while a zero ErrorNumber
            // further down clears all three.
            objErr.ValidationNumber = 0;
            Assert.Equal("", objErr.ValidationMessage);
            Assert.Equal("Failed", objErr.ErrorMessage);

            objErr.ValidationMessage = "Check";
            objErr.ErrorNumber = 0;
            Assert.Equal("", objErr.ErrorName + objErr.ErrorMessage + objErr.ValidationMessage);
        }

        [Fact]
        public void RegistrySavesAndReadsBackAndMissingReadsEmpty()
        {
            RegistrySettings.SaveRegistry("TestsSetting", "Value 1");
            Assert.Equal("Registry saved successfully", RegistrySettings.ValidationMessage);
            Assert.Equal("Value 1", RegistrySettings.GetRegistry("TestsSetting"));
            Assert.Equal("", RegistrySettings.GetRegistry("TestsSettingNeverSaved"));
        }
    }
}
