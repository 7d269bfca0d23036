/*
 * Checks, room by room, that each puzzle step is refused with its own line while its precondition
 * is unmet and takes the other branch once it is met. Each check reads the log text that a click
 * or a code returned, or the labels left clickable.
 */
using Xunit;

/// <summary>The refusals and branches that the puzzles rest on, grouped per room.</summary>
public class PuzzleRuleTests : GameTest
{
	[Fact]
	public void CodePanel_RefusesAWrongCode_AndTakesTheRightOneThroughSubmit()
	{
		EnterRoom("Platformer");
		Click("Look at", "Surroundings");
		Click("Pick up", "Dolphin");
		Assert.False(Screen.CodePanelOpen);
		// Putting the dolphin on the grill is what opens the code panel; until then it stays shut.
		Assert.Contains("Bring me a present when you come back.", UseWith("Dolphin", "Grill"));
		Assert.True(Screen.CodePanelOpen);
		// Elements with a capital E is refused and the panel stays open, so the room's code,
		// elements, must match exactly as typed.
		Assert.Contains("What's that supposed to be?", Enter("Elements"));
		Assert.True(Screen.CodePanelOpen);
		// This time the text goes into the field and the Submit button is clicked, the path
		// through OnTextInput rather than onSubmit.
		Screen.Scene.CodeInputField.text = "elements";
		Assert.Contains("Nice, thanks.", Click("Submit"));
		Assert.False(Screen.CodePanelOpen);
		// With the panel shut, the menu is back to its three verbs.
		Assert.Equal(new[] { "Look at", "Pick up", "Use" }, Clickable);
	}

	[Fact]
	public void Platformer_RefusesJumpsAndThePortalUntilTheirTime()
	{
		EnterRoom("Platformer");
		Click("Look at", "Surroundings");
		Click("Look at", "Platform");
		// The jump is refused while the bear is still on the platform.
		Assert.Contains("I'm not going to jump right into that bear's mouth.", UseWith("Jumppad", "Platform"));
		// The spikes cannot be picked up while the dolphin lies on them.
		Assert.Contains("There's a dead dolphin lying on them.", Click("Pick up", "Spikes"));
		// Spikes with the jumppad takes two rounds of picking up and using; RoomTests shows that
		// the first round only drops them on the player's foot.
		Click("Pick up", "Dolphin", "Pick up", "Spikes");
		UseWith("Spikes", "Jumppad");
		Click("Pick up", "Spikes");
		UseWith("Spikes", "Jumppad");
		Assert.Contains("At least I have found the portal.", UseWith("Jumppad", "Platform"));
		// The same jump a second time is refused, so the portal is found only once.
		Assert.Contains("I'm not going to reach it.", UseWith("Jumppad", "Platform"));
		// Jumppad with the running start, before the key is found, gives both refusals in one
		// click.
		var withoutKey = UseWith("Jumppad", "Running start");
		Assert.Contains("I won't get back down from there.", withoutKey);
		Assert.Contains("I don't have the key for the portal yet.", withoutKey);
		Assert.Contains("I can't reach it, it's on the platform.", Click("Use", "Portal"));
	}

	[Fact]
	public void Platformer_TheHoeDigsUpAStoneToLookAt()
	{
		EnterRoom("Platformer");
		Click("Look at", "Surroundings");
		Click("Pick up", "Hoe");
		Assert.Contains("I could get a stone out of the ground", UseWith("Hoe", "Surroundings"));
		// A second dig gives a different reply, so only one stone comes up.
		Assert.Contains("Nothing happend.", UseWith("Hoe", "Surroundings"));
		Assert.Contains("It is a simple stone", Click("Look at", "Stone"));
	}

	[Fact]
	public void TestingChamber_OnlyOppositesBreak_AndTheJumppadWantsALookFirst()
	{
		EnterRoom("Testing chamber");
		Click("Look at", "Surroundings");
		Click("Look at", "Concept of gravity");
		// Low gravity on the jumppad is refused until the jumppad has been looked at, and two
		// gravities that are not opposites do nothing.
		Assert.Contains("No that might kill me.", UseWith("Jumppad", "Low gravity"));
		Assert.Contains("Nothing happened.", UseWith("Normal gravity", "Low gravity"));
		Click("Look at", "Jumppad");
		Assert.Contains("They both broke...", UseWith("Jumppad", "Low gravity"));
		// Look at with no target lists what is left, and Jumppad and Low gravity are no longer
		// among them.
		Click("Look at");
		Assert.Equal(new[] { "Surroundings", "Concept of time", "Normal gravity", "Inverted gravity", "Element enlarger", "Back" }, Clickable);
	}

	[Fact]
	public void Space_ThePigRefusesStepsOutOfOrder()
	{
		EnterRoom("Space");
		Click("Look at", "Surroundings");
		Click("Look at", "Vegetables");
		// The pig ignores the stone before it has been fed the uranium.
		Assert.Contains("The pig doesn't seem too impressed by the stone.", UseWith("Pig", "Stone"));
		Click("Pick up", "Uranium");
		UseWith("Uranium", "Pig");
		Click("Pick up", "Wood", "Pick up", "Metal");
		// Wood with metal, the reverse of the order in RoomTests, still opens the code panel for
		// pioneer.
		UseWith("Wood", "Metal");
		Enter("pioneer");
		Click("Pick up", "Vegetables");
		// Unlike RoomTests, no oil went to the pig here, and the vegetables on the bridge are
		// refused.
		Assert.Contains("Why should I do that?", UseWith("Vegetables", "Bridge"));
	}

	[Fact]
	public void Neighbourhood_RefusesToBurnUnsearchedTrash_AndTradesTheGunOnceItIsKnown()
	{
		EnterRoom("Neighbourhood");
		Click("Look at", "Surroundings");
		Click("Pick up", "Matches");
		// The matches are refused on the trash until the trash has been looked at twice.
		Assert.Contains("I cannot let you burn this stuff now.", UseWith("Matches", "Trash"));
		Click("Look at", "Trash", "Look at", "Trash");
		// The gun trade is refused until the glowing gun has been looked at.
		Assert.Contains("Don't get any stupid ideas with that gun.", UseWith("Machine gun", "Water creature"));
		Click("Look at", "Water creature");
		Assert.Contains("Hm, this looks like a portal gun.", Click("Look at", "Glowing gun"));
		Assert.Contains("Ok, I have the portal gun.", UseWith("Machine gun", "Water creature"));
	}

	[Fact]
	public void LavaWorld_ThePortalHoldsWhileTheConnectionDoes()
	{
		EnterRoom("Lava world");
		Click("Look at", "Surroundings");
		UseWith("Stones", "Other player");
		// The rectangular stone is refused; the other player fears only round ones.
		Assert.Contains("He said he is only afraid of round stones", UseWith("Rectangular stone", "Other player"));
		UseWith("Stone saw", "Rectangular stone");
		Assert.Contains("Why would I want to do that?", UseWith("Round stone", "Other player"));
		// While the connection holds, the portal holds the player back; once the round stone
		// dissolves it, the portal is still closed without the key.
		Assert.Contains("I feel some kind of connection to the other player holding me back.", Click("Use", "Portal"));
		UseWith("Round stone", "Other player");
		Assert.Contains("It is still closed.", Click("Use", "Portal"));
	}
}
