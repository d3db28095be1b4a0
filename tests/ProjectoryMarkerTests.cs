/*
 * Plays ProjectoryMarker through Start, one left-click Update and 100 FixedUpdate calls, then
 * checks the trigger markers and where the Rigidbody ball ends.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ProjectoryMarkerTests
{
    [Fact]
    public void ShotBallFliesThroughItsPredictedMarkers()
    {
        var projectoryMarker = new GameObject().AddComponent<ProjectoryMarker>();
        projectoryMarker.SendMessage("Start");
        Input.buttonDown = 0;
        projectoryMarker.SendMessage("Update");
        for (int i = 0; i < 100; i++)
        {
            projectoryMarker.SendMessage("FixedUpdate");
        }

        var markers = GameObject.all.Where(gameObject => gameObject.GetComponent<Collider>()?.isTrigger == true).ToList();
        var ball = GameObject.all.Single(gameObject => gameObject.GetComponent<Rigidbody>() != null);
        Assert.Equal(500, markers.Count);
        // Vector3 equality is exact, so the ball after 100 steps must match marker index 99 bit
        // for bit.
        Assert.Equal(markers[99].transform.position, ball.transform.position);
    }
}
