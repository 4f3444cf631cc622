// GameManager1 이 using 하는 이름공간
namespace BraroRa.Collections
{
}
