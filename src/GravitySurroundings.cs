/*
 * The first look at the chamber adds the jumppad and both concept items to the room. After that,
 * the lookedAt flag gives later looks a shorter line and adds nothing.
 */
using System.Collections.Generic;

public class GravitySurroundings : Item, ILookAt
{
	public ConceptOfGravity ConceptOfGravity;
	public ConceptOfTime ConceptOfTime;
	public GravJumppad GravJumppad;

	private bool lookedAt;
	public void OnLookAt()
	{
		List<string> lines;
		if (!lookedAt) {
			lines = new List<string>();
			lines.Add("=> Tell me what you see.");
			lines.Add("I'm standing in some kind of testing chamber.");
			lines.Add("There is an jumppad directly in front of me.");
			lines.Add("Judging from the looks of this place we should should start pondering the concepts of time and space.");

			DisplayDialogue(lines);
			AddToRoom(GravJumppad);
			AddToRoom(ConceptOfGravity);
			AddToRoom(ConceptOfTime);
			// Set after adding, so only the first call fills the room and the items are never
			// added twice from here.
			lookedAt = true;
		} else {
			lines = new List<string>();
			lines.Add("=> Tell me what you see.");
			lines.Add("I'm floating in the vastness of space.");
			DisplayDialogue(lines);
		}
	}
}
