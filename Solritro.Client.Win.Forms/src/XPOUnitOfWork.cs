/*
 * Wraps an XPO unit of work as a control session. It relays property changes on tracked objects as
 * ObjectChanged while events are enabled, and it commits and deletes through the unit of work. It
 * reports pending work when there are objects to save or delete. Dispose turns events off and
 * disposes the unit of work.
 */
using DevExpress.Xpo;
using Solritro.Client.Core.Gui;

namespace Solritro.Client.Win.Forms {

  using System;

  public class XPOUnitOfWork : IControlSession, IDisposable, IEventSupport {

    public bool EventsEnabled { get; set; }

    private UnitOfWork Uow { get; set; }

    public XPOUnitOfWork(UnitOfWork uow)
    {
      Uow = uow;
      Uow.ObjectChanged += new ObjectChangeEventHandler(Session_ObjectChanged);
      EventsEnabled = true;
    }

    private void Session_ObjectChanged(object sender, ObjectChangeEventArgs e)
    {
      // Only property changes are relayed; other change reasons are ignored.
      if (EventsEnabled && e.Reason == ObjectChangeReason.PropertyChanged)
      {
        OnObjectChanged();
      }
    }

    public event EventHandler ObjectChanged = delegate { };
    protected void OnObjectChanged()
    {
      ObjectChanged(this, new EventArgs());
    }

    public void SaveChanges()
    {
      Uow.CommitChanges();
    }

    public void Dispose()
    {
      EventsEnabled = false;
      if (Uow != null)
      {
        Uow.Dispose();
        Uow = null;
      }
    }

    public bool ChangesPending{
      get{ return Uow.GetObjectsToSave().Count > 0 || Uow.GetObjectsToDelete().Count > 0; }
    }

    public void Delete(Solritro.Data.Core.IDomainObject obj)
    {
      Uow.Delete(obj);
    }
  }
}
