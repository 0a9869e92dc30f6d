/*
 * Checks the on-screen pad of guiskript without any scene from example. Each test gets a fresh
 * instance whose constructor empties the scene, clears the host's axes and adds one gui object
 * with a clock label. The tests press and release pad buttons through their public methods,
 * sometimes run a frame, and read the axes and key state back. They run one at a time because the
 * engine's state is static and shared.
 */
using UnityEngine;
using Xunit;

// the engine's state is static
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class ControlPadTests {
	readonly guiskript pad;

	public ControlPadTests () {
		Engine.scenes["empty"] = () => { };
		Engine.Load ("empty");
		// A test that ended with a quit would otherwise leave Frame doing nothing.
		Engine.quit = false;
		Input.axes.Clear ();
		// Adding the component outside loading gives the pad its OnEnable at once; Start and
		// Update wait for the first Frame.
		pad = new GameObject ("gui").AddComponent<guiskript> ();
		pad.casLabel = new GameObject ("clock").AddComponent<UILabel> ();
	}

	[Fact]
	public void PressSetsAxisReleaseClearsAndHeldWinnerRules () {
		pad.left ();
		Assert.Equal (-1, pad.InputGetAxis ("Horizontal"));
		// left2 releases left, so the axis drops back to 0 without a frame.
		pad.left2 ();
		Assert.Equal (0, pad.InputGetAxis ("Horizontal"));

		pad.right ();
		pad.left ();
		pad.backward ();
		pad.forward ();
		pad.backward ();
		// With both directions held on each axis, the test expects right and forward to give 1
		// after a frame. Releasing them leaves left and backward, which give -1.
		Engine.Frame ();
		Assert.Equal (1, pad.InputGetAxis ("Horizontal"));
		Assert.Equal (1, pad.InputGetAxis ("Vertical"));
		pad.right2 ();
		pad.forward2 ();
		Engine.Frame ();
		Assert.Equal (-1, pad.InputGetAxis ("Horizontal"));
		Assert.Equal (-1, pad.InputGetAxis ("Vertical"));
	}

	[Fact]
	public void RRButtonsDriveOnlyTheSecondAxes () {
		pad.RRright ();
		pad.RRbackward ();
		Engine.Frame ();
		Assert.Equal (1, pad.InputGetAxis2 ("Horizontal"));
		Assert.Equal (-1, pad.InputGetAxis2 ("Vertical"));
		Assert.Equal (0, pad.InputGetAxis ("Horizontal"));
		Assert.Equal (0, pad.InputGetAxis ("Vertical"));
	}

	[Fact]
	public void RealAxisOverThresholdWinsAndOtherNamesGiveZero () {
		pad.right ();
		pad.RRright ();
		// A real axis of 0.004 leaves the pressed pad's 1 in place, while -0.5 replaces both the
		// first and the RR value.
		Input.axes["Horizontal"] = 0.004f;
		Assert.Equal (1, pad.InputGetAxis ("Horizontal"));
		Input.axes["Horizontal"] = -0.5f;
		Assert.Equal (-0.5f, pad.InputGetAxis ("Horizontal"));
		Assert.Equal (-0.5f, pad.InputGetAxis2 ("Horizontal"));
		Assert.Equal (0, pad.InputGetAxis ("Jump"));
		Assert.Equal (0, pad.InputGetAxis2 ("Jump"));
	}

	[Fact]
	public void KeyGivesPullState () {
		Assert.False (pad.key ("E"));
		pad.pull ();
		Assert.True (pad.key ("E"));
		// The key name is not compared: after pull, any name reads true until pull2.
		Assert.True (pad.key ("Q"));
		pad.pull2 ();
		Assert.False (pad.key ("E"));
	}
}
