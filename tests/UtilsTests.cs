using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class UtilsTests
{
	[Fact]
	public void MapsLayoutToScreenAndReadsBackKey ()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		Assert.Equal (960, Utils.getX (400));
		Assert.Equal (540, Utils.getY (240));
		Assert.Equal (960, Utils.percX (400));
		Assert.Equal (540, Utils.percY (240));
		Input.keyDown = KeyCode.Escape;
		Assert.True (new Utils ().isBackKeyPressed ());
		Application.RunFrame ();
		Assert.False (new Utils ().isBackKeyPressed ());
	}
}
