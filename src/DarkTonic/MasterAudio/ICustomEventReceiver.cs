/*
 * Declares what a custom event receiver must do: receive named events with an origin point, report
 * subscriptions, register itself and list its events.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace DarkTonic.MasterAudio {
	public interface ICustomEventReceiver {
		void CheckForIllegalCustomEvents();
		void ReceiveEvent(string customEventName, Vector3 originPoint);
		bool SubscribesToEvent(string customEventName);
		void RegisterReceiver();
		void UnregisterReceiver();

		IList<AudioEventGroup> GetAllEvents();
	}
}
