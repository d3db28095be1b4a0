// Plays ProjectoryMarker as Unity's player would: Start, one left click, then 100 physics steps.
using System.Linq;
using UnityEngine;

var projectoryMarker = new GameObject().AddComponent<ProjectoryMarker>();
projectoryMarker.SendMessage("Start");
// Button 0 is the left button, so the single Update call below sees a click.
Input.buttonDown = 0;
projectoryMarker.SendMessage("Update");
for (int i = 0; i < 100; i++)
{
    projectoryMarker.SendMessage("FixedUpdate");
}

var markers = GameObject.all.Where(gameObject => gameObject.GetComponent<Collider>()?.isTrigger == true).ToList();
// Single throws unless exactly one object has a Rigidbody.
var ball = GameObject.all.Single(gameObject => gameObject.GetComponent<Rigidbody>() != null);
// markers[99] throws when fewer than 100 triggers exist.
System.Console.WriteLine($"{markers.Count} markers, 100th at {markers[99].transform.position}, ball at {ball.transform.position}");
