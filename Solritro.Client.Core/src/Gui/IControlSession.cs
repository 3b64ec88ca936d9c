/*
 * Session behind a control: tracks pending changes, saves, deletes objects and can mute events.
 */
using System;
using Solritro.Data.Core;

namespace Solritro.Client.Core.Gui
{
    public interface IControlSession: IDisposable, IEventSupport
    {
        event EventHandler ObjectChanged;

        bool ChangesPending { get; }

        void SaveChanges();
        void Delete(IDomainObject obj);
    }
}
