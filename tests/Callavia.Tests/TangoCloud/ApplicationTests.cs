/*
 * Checks the static application lookup in InfoCloudApplication by numeric id and by internal name.
 * Name matching is case-sensitive, and an id with no registered application gives null rather than
 * an exception.
 */
using Quaberio.TangoCloud.Application;
using Xunit;

namespace Callavia.Tests.TangoCloud
{
    public class ApplicationTests
    {
        [Fact]
        public void ApplicationFoundById()
        {
            Assert.Equal("Tablero", InfoCloudApplication.GetApplication(12).InternalName);
        }

        [Fact]
        public void ApplicationFoundByInternalName()
        {
            Assert.Equal(CloudApplicationEnum.Seltemex, InfoCloudApplication.GetApplication("Seltemex").Id);
            Assert.Null(InfoCloudApplication.GetApplication("seltemex"));
        }

        [Fact]
        public void UnknownIdFindsNothing()
        {
            Assert.Null(InfoCloudApplication.GetApplication(3));
        }
    }
}
