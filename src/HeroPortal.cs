/*
 * Lets the portal be used only while the linked Platform reports that the player is on it;
 * otherwise it shows a refusal.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroPortal : Portal
{
	public Platform Platform;

	public override void OnUse()
	{
		if (Platform.isPlayerOnPlatform)
		{
			base.OnUse();
		}
		else
		{
			var narrative = new List<string>();
			narrative.Add("=> Go through the portal.");
			narrative.Add("I can't reach it, it's on the platform.");
			DisplayDialogue(narrative);
		}
	}
}
