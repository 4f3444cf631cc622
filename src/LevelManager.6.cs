using System.Collections.Generic;

public partial class LevelManager : MonoSingleton<LevelManager>
{
	// 타일 글자 -> 번호 표. LevelObjectCoverter 가 처음 쓸 때 만듦
	private static Dictionary<string, int> sj;
}
