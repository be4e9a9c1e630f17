// Stand-in for SWS (Simple Waypoint System), the add-on that carries the bus along its route: a small working
// replacement that moves an object along straight lines between a path's waypoints.
using System.Collections.Generic;
using UnityEngine;

namespace SWS {

	public class PathManager : MonoBehaviour {
		public Transform[] waypoints;
	}

	public static class WaypointManager {
		public static readonly Dictionary<string, PathManager> Paths = new Dictionary<string, PathManager>();
	}

	// Each frame moves speed * Time.deltaTime along the path, back toward the start when speed is negative,
	// stopping at either end.
	public class splineMove : MonoBehaviour {
		public float speed;
		public PathManager pathContainer;
		float distance;

		public void SetPath (PathManager path) {
			pathContainer = path;
			distance = 0;
			transform.position = path.waypoints[0].position;
		}

		void Update () {
			if (pathContainer == null)
				return;
			Transform[] points = pathContainer.waypoints;
			distance = System.Math.Max(0, distance + speed * Time.deltaTime);
			float left = distance;
			int i = 0;
			for (; i < points.Length - 1 && left > Vector3.Distance(points[i].position, points[i + 1].position); i++)
				left -= Vector3.Distance(points[i].position, points[i + 1].position);
			if (i == points.Length - 1) {
				distance -= left;
				transform.position = points[i].position;
			}
			else
				transform.position = points[i].position + (points[i + 1].position - points[i].position).normalized * left;
		}
	}
}
