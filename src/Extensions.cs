/*
 * Returns a copy of a Vector3 with the named components replaced (s prefix) or increased (p
 * prefix). Because Vector3 is a struct, a single component of a property such as
 * transform.position cannot be assigned directly. SetText updates a tk2d text mesh.
 */
using UnityEngine;

// Vector3 성분 바꾸기(s..)와 더하기(p..), 텍스트 메시 글자 설정
public static class Extensions
{
	public static Vector3 sX(this Vector3 v, float x)
	{
		// v is a copy, so the caller's vector stays unchanged and only the returned value carries
		// the change.
		v.x = x; return v;
	}

	public static Vector3 sY(this Vector3 v, float y)
	{
		v.y = y; return v;
	}

	public static Vector3 sZ(this Vector3 v, float z)
	{
		v.z = z; return v;
	}

	public static Vector3 sXY(this Vector3 v, float x, float y)
	{
		v.x = x; v.y = y; return v;
	}

	public static Vector3 sXZ(this Vector3 v, float x, float z)
	{
		v.x = x; v.z = z; return v;
	}

	public static Vector3 sYZ(this Vector3 v, float y, float z)
	{
		v.y = y; v.z = z; return v;
	}

	public static Vector3 sXYZ(this Vector3 v, float x, float y, float z)
	{
		v.x = x; v.y = y; v.z = z; return v;
	}

	public static Vector3 pX(this Vector3 v, float x)
	{
		v.x += x; return v;
	}

	public static Vector3 pY(this Vector3 v, float y)
	{
		v.y += y; return v;
	}

	public static Vector3 pZ(this Vector3 v, float z)
	{
		v.z += z; return v;
	}

	public static Vector3 pXZ(this Vector3 v, float x, float z)
	{
		v.x += x; v.z += z; return v;
	}

	public static Vector3 pYZ(this Vector3 v, float y, float z)
	{
		v.y += y; v.z += z; return v;
	}

	// 글자를 바꾸고 바로 메시에 반영함
	public static void SetText(this tk2dTextMesh tm, string text)
	{
		tm.text = text;
		// Commit applies the new text to the mesh at once.
		tm.Commit();
	}
}
