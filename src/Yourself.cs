/*
 * A memberless item that TimeItself adds to the room and accepts as its one working target.
 */
using UnityEngine;

public class Yourself : Item
{

}
