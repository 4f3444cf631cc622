// RankGameManager 가 using 하는 이름공간 (자료형은 전역에 있음)
namespace DataStructure
{
}
