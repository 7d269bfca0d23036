/*
 * Plays each of the six rooms, entered from Level select, through its whole puzzle. Each test
 * types the room's code when the panel opens, uses the room's key on its portal, and checks that
 * the portal leads to the next room's greeting. The last test goes on through the outro until
 * Screen.Ended holds.
 */
using Xunit;

/// <summary>Each room played through its puzzle to its portal and the next room's greeting.</summary>
public class RoomTests : GameTest
{
	[Fact]
	public void Platformer_PlaysToThePortal()
	{
		EnterRoom("Platformer");
		Click("Look at", "Surroundings");
		Click("Pick up", "Dolphin");
		UseWith("Dolphin", "Grill");
		// The code typed is the one Scene.BuildRooms gives the Hero room.
		Assert.Contains("there was a key in the dolphin", Enter("elements"));
		Assert.Contains("Turns out there's a bear on there.", UseWith("Jumppad", "Platform"));
		Click("Pick up", "Spikes");
		// The first use with the spikes drops them; they must be picked up again for the second
		// use, which kills the bear.
		Assert.Contains("I dropped them on my foot.", UseWith("Spikes", "Jumppad"));
		Click("Pick up", "Spikes");
		Assert.Contains("fell to its death", UseWith("Spikes", "Jumppad"));
		Assert.Contains("there's a portal up here", UseWith("Jumppad", "Running start"));
		UseWith("Key", "Portal");
		Assert.Contains("Looks like the portal has brought me to a testing chamber", Click("Use", "Portal"));
	}

	[Fact]
	public void TestingChamber_PlaysToThePortal()
	{
		EnterRoom("Testing chamber");
		Click("Look at", "Surroundings");
		Click("Look at", "Concept of gravity");
		Click("Look at", "Concept of time");
		Click("Look at", "Jumppad");
		UseWith("Normal gravity", "Inverted gravity");
		UseWith("Low gravity", "Jumppad");
		UseWith("Slowed time", "Element enlarger");
		UseWith("Time itself", "Yourself");
		// The chamber's code, neon, only works after the four uses before it.
		Assert.Contains("I finished the puzzle while you were gone.", Enter("neon"));
		Assert.Contains("Spaaaace!", Click("Use", "Portal"));
	}

	[Fact]
	public void Space_PlaysToThePortal()
	{
		EnterRoom("Space");
		Click("Look at", "Surroundings");
		Assert.Contains("small pig hiding", Click("Look at", "Vegetables"));
		Click("Pick up", "Uranium");
		UseWith("Uranium", "Pig");
		// Once it has been fed the uranium, the pig is listed as Space pig; the oil goes on it
		// before the bridge step.
		UseWith("Oil", "Space pig");
		Click("Pick up", "Wood");
		Click("Pick up", "Metal");
		UseWith("Metal", "Wood");
		Assert.Contains("built a bridge", Enter("pioneer"));
		Click("Pick up", "Vegetables");
		UseWith("Vegetables", "Bridge");
		// After the vegetables, the pig shows as Pig-Rocket and uncovers the portal in the stone.
		Assert.Contains("portal hidden inside the stone", UseWith("Pig-Rocket", "Stone"));
		Click("Pick up", "Diamond");
		UseWith("Diamond", "Water");
		UseWith("Key", "Portal");
		Assert.Contains("worn down neighbourhood", Click("Use", "Portal"));
	}

	[Fact]
	public void Neighbourhood_PlaysToThePortal()
	{
		EnterRoom("Neighbourhood");
		Click("Look at", "Surroundings");
		Click("Look at", "Matches");
		Click("Look at", "Water creature");
		UseWith("Euro coin", "Water creature");
		Click("Use", "Buns");
		// The trash is looked at twice, which both the gun trade and the burning need.
		Click("Look at", "Trash");
		Click("Look at", "Trash");
		Assert.Contains("He gave me a his glowing gun", UseWith("Machine gun", "Water creature"));
		Click("Pick up", "Manhole cover");
		UseWith("Manhole cover", "Trash");
		Click("Pick up", "Matches");
		// With the cover on it the trash is listed as Trash with cover, and once lit as Burning
		// Trash.
		UseWith("Matches", "Trash with cover");
		Click("Look at", "Burning Trash");
		Assert.Contains("creating a portable surface", Enter("10up"));
		Assert.Contains("It created a portal.", UseWith("Glowing gun", "Portable surface"));
		UseWith("Key", "Portal");
		Assert.Contains("Oh! An ice world.", Click("Use", "Portal"));
	}

	/// <summary>Up to the key, which comes from the top hat or from the knife; the snowball waits for a look at the mirror.</summary>
	private void PlayIceWorldToTheCarrot()
	{
		// Shared start of both ice world tests; it stops with the carrot picked up, so each test
		// can make the key its own way.
		EnterRoom("Ice world");
		Click("Look at", "Surroundings");
		Click("Pick up", "Torch");
		UseWith("Torch", "Snowman");
		Click("Look at", "Pool of water");
		Assert.Contains("froze in the mean time", Enter("mirror"));
		// The two snow pick-ups together must show the cold reply; the third pick-up gives the
		// snowball used next.
		Assert.Contains("It is too cold!", Click("Pick up", "Snow", "Pick up", "Snow"));
		Click("Pick up", "Snow");
		Assert.Contains("Why should I want to do that?", UseWith("Snowball", "Mirror"));
		Click("Look at", "Mirror");
		Assert.Contains("some kind of portal", UseWith("Snowball", "Mirror"));
		Click("Pick up", "Carrot");
	}

	[Fact]
	public void IceWorld_KeyFromTheTopHat_PlaysToThePortal()
	{
		PlayIceWorldToTheCarrot();
		Click("Pick up", "Top hat");
		// The first use of the top hat with the carrot is not checked; only the second gives the
		// key.
		UseWith("Top hat", "Carrot");
		Assert.Contains("A rabbit jumped out of the top hat and gave me a key.", UseWith("Top hat", "Carrot"));
		UseWith("Key", "Portal");
		Assert.Contains("Hm, what a strange world...", Click("Use", "Portal"));
	}

	[Fact]
	public void IceWorld_KeyFromTheKnife_PlaysToThePortal()
	{
		PlayIceWorldToTheCarrot();
		// This path looks at the floor and then takes the knife, which turns the carrot into the
		// key instead of the top hat.
		Click("Look at", "Floor");
		Click("Pick up", "Knife");
		Assert.Contains("I made a key.", UseWith("Knife", "Carrot"));
		UseWith("Key", "Portal");
		Assert.Contains("Hm, what a strange world...", Click("Use", "Portal"));
	}

	[Fact]
	public void LavaWorld_PlaysToThePortal_ThenTheOutroEndsTheGame()
	{
		EnterRoom("Lava world");
		Click("Look at", "Surroundings");
		Click("Look at", "Portal");
		UseWith("Stones", "Other player");
		UseWith("Stone saw", "Rectangular stone");
		// The round stone dissolves the connection that, as PuzzleRuleTests shows, holds the
		// player back at the portal.
		Assert.Contains("Feels like the connection has dissolved.", UseWith("Round stone", "Other player"));
		Click("Use", "Meditation");
		Assert.Contains("given me lots of courage", Enter("crumble"));
		UseWith("Courage", "Lava");
		UseWith("Key", "Portal");
		// The portal leads into the outro, whose lines all arrive within this one click.
		var outro = Click("Use", "Portal");
		Assert.Contains("Looks like this was the last portal.", outro);
		Assert.Contains("Bye!", outro);
		// Ended needs the answer panel shown with nothing left to click, which the empty list
		// confirms.
		Assert.True(Screen.Ended);
		Assert.Empty(Clickable);
	}
}
