using Xunit;

namespace Tests
{
    public class BuildTests
    {
        [Fact]
        public void MessageDefineIsBuilt()
        {
            Assert.NotNull(typeof(MessageDefine.MessageCode).Assembly);
        }
    }
}
