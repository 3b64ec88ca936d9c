/*
 * Controller contract that joins the core application controller with IFileStore's upload and
 * download. It adds commands to open configuration, about and help, and list, edit and new views
 * for documents, users, sides and categories, some of them with category or oid overloads.
 */
using Solritro.Client.Core.Gui;

namespace Tormelio.Client.Core
{
    public interface ITormelioController : IApplicationControllerCore, IFileStore
    {
        void OpenConfigurationEdit();
        
        void OpenAbout();
        void OpenHelp();

        void OpenDocumentList();

        void OpenDocumentList(int categoryOid);
        void OpenDocumentEventList();

        void OpenDocumentEdit();
        void OpenDocumentNew();
        void OpenDocumentNew(int categoryOid);

        void OpenUserList();
        void OpenUserEdit();
        void OpenUserNew();

        void OpenSideList();
        void OpenSideEdit();
        void OpenSideNew();

        void OpenCategoryList();
        void OpenCategoryEdit();
        void OpenCategoryEdit(int oid);
        void OpenCategoryNew();
    }
}
