// RankGameManager 가 using 하는 이름공간
namespace DataStructure
{
}
