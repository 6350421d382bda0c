using Xunit;

namespace PCMaster.Tests
{
    public class InputDialogTests
    {
        [Fact]
        public void InputTextStartsWithTheDefaultValue()
        {
            using (var dialog = new InputDialog("Password", "Input", "1234"))
                Assert.Equal("1234", dialog.InputText);
        }
    }
}
