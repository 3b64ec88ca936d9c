/*
 * Sets a control's events-enabled flag for the length of a using block and puts back the value it
 * had at construction on disposal.
 */
using System;

namespace Solritro.Client.Core.Gui {
	public class EventsUpdater : IDisposable {
		public bool EventsEnabled {
			get { return Control.EventsEnabled; }
			set { Control.EventsEnabled = value; }
		}

		public bool PrevEventsEnabled { get; private set; }

		private IEventSupport Control { get; set; }

		public EventsUpdater(IEventSupport control) {
			Control = control;
			PrevEventsEnabled = EventsEnabled;
		}

		public EventsUpdater(IEventSupport control, bool eventsEnabled) {
			Control = control;
			// Read the old value before overwriting it, so disposal restores it and not the new
			// one.
			PrevEventsEnabled = EventsEnabled;
			EventsEnabled = eventsEnabled;
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			if(disposing && Control != null) {
				EventsEnabled = PrevEventsEnabled;
			}
			// With Control null, a second Dispose skips the restore.
			Control = null;
		}
	}
}
