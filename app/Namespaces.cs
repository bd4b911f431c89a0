// The pages import these layers of the larger program; nothing of them is used here.
namespace BusinessLogicLayer { }
namespace DataAccessLayer { }
