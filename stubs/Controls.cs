// Stand-in for the web platform's runtime, which can't be had here: only the types and members
// that src/csetaddhmccuccmain.cs uses, so that the screen hook builds and runs without the platform.
namespace Ramco.VW.RT.Web.Controls
{
    public interface IControl
    {
    }
}
