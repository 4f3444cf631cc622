/*
 * Keeps ruby and money counts masked in a 4096-int array, each count being the XOR of two randomly
 * placed slots, and refills every slot with random values after loading, after each save and on
 * each Update call. The constructor loads both counts from PlayerPrefs and places them; gain and
 * reset methods rewrite the second slot of a pair, then save encrypted JSON. Before loading
 * finishes, getters return -1 and the other methods do nothing.
 */
using UnityEngine;
using System;
using System.Text;

namespace BraroRa
{
	// 메인 데이터 보호를 위한 클래스
	public class SecureData
	{
		private int iDataAreaSize = 4096;
		private int[] pDataArea;
		private int iRuby1Index;
		private int iRuby2Index;
		private int iMoney1Index;
		private int iMoney2Index;

		private bool bDataInitialized = false;

		private object mSDLock = new object();

		public SecureData()
		{
			pDataArea = new int[iDataAreaSize];
			ReadData();
		}

		public void Update()
		{
			// 주기적으로 변수들의 값을 초기화 시켜줌
			RandomizeDataArea();
		}

		public int GetRubyNum()
		{
			if (bDataInitialized == false) {
				return -1;
			}
			// Example: slots holding 5 and 9 give 5 ^ 9 = 12 rubies.
			return pDataArea[iRuby1Index] ^ pDataArea[iRuby2Index];
		}

		public void GainRuby(int iRuby)
		{
			if (bDataInitialized == false) {
				return;
			}

			// Decodes the count, adds iRuby (a negative value subtracts), and re-encodes it
			// against the unchanged first slot.
			int iResult = (pDataArea[iRuby1Index] ^ pDataArea[iRuby2Index]) + iRuby;
			pDataArea[iRuby2Index] = pDataArea[iRuby1Index] ^ iResult;
			SaveData();

			// 메모리 클리어
			iResult = UnityEngine.Random.Range(int.MinValue, int.MaxValue);
		}

		public int GetMoneyNum()
		{
			if (bDataInitialized == false)
				return -1;

			return pDataArea[iMoney1Index] ^ pDataArea[iMoney2Index];
		}

		public void GainMoney(int iMoney)
		{
			if (bDataInitialized == false) {
				return;
			}
		
			int iResult = (pDataArea[iMoney1Index] ^ pDataArea[iMoney2Index]) + iMoney;
			pDataArea[iMoney2Index] = pDataArea[iMoney1Index] ^ iResult;
			SaveData();

			// 메모리 클리어
			iResult = UnityEngine.Random.Range(int.MinValue, int.MaxValue);
		}

		public void ToDefault()
		{
			if (bDataInitialized == false) {
				return;
			}
			
			// Resets to 11 rubies and 3000 money, encoded against the current first slots.
			pDataArea[iRuby2Index] = pDataArea[iRuby1Index] ^ 11;
			pDataArea[iMoney2Index] = pDataArea[iMoney1Index] ^ 3000;

			SaveData();
		}

		// DataArea 랜덤화 핵심 루틴
		private void RandomizeDataArea()
		{
			if (bDataInitialized == false)
				return;

			// 루비 값과 머니값을 보관
			int iRubyNum = pDataArea[iRuby1Index] ^ pDataArea[iRuby2Index];
			int iMoneyNum = pDataArea[iMoney1Index] ^ pDataArea[iMoney2Index];

			// 데이터 배열의 모든 값을 임의로 설정함
			for (int i = 0; i < pDataArea.Length; ++i) {
				// Data slots are overwritten too, which is why both counts are decoded before this
				// loop and re-encoded after it.
				pDataArea[i] = UnityEngine.Random.Range(int.MinValue, int.MaxValue);
			}

			// 배열에 저장될 값 초기화
			pDataArea[iRuby2Index] = pDataArea[iRuby1Index] ^ iRubyNum;
			pDataArea[iMoney2Index] = pDataArea[iMoney1Index] ^ iMoneyNum;

			// 메모리 클리어
			iRubyNum = UnityEngine.Random.Range(int.MinValue, int.MaxValue);
			iMoneyNum = UnityEngine.Random.Range(int.MinValue, int.MaxValue);
		}

		void ReadData()
		{
			int iRuby = 0;
			int iMoney = 0;
			bool bOldType = false;

			string sData = PlayerPrefs.GetString("sdata", string.Empty);

			// An empty sdata string means the old format, read from the plain Ruby and Money int
			// keys, each defaulting to 0.
			if (sData == string.Empty) {
				iRuby = PlayerPrefs.GetInt("Ruby", 0);
				iMoney = PlayerPrefs.GetInt("Money", 0);
				bOldType = true;

				GalsafenDebug.Log("* Old Format Detected : " + iRuby + ", " + iMoney);
			}
			else {
				// A missing entry or a result that is not a Hashtable throws here, out of the
				// constructor.
				System.Collections.Hashtable hashtable = JSON.JsonDecode(Utils.DecryptAES(sData)) as System.Collections.Hashtable;
				iRuby = int.Parse(hashtable["iRuby"].ToString());
				iMoney = int.Parse(hashtable["iMoney"].ToString());

				GalsafenDebug.Log("* New Format Detected : " + iRuby + ", " + iMoney);
			}


			// 데이터 저장을 위한 최초 인덱스를 설정함
			int iDivSize = (iDataAreaSize / 4);
			// The array is cut into four quarters of 1024, one index per quarter, so the four
			// slots never overlap.
			iRuby1Index = UnityEngine.Random.Range(0 * iDivSize, 1 * iDivSize);
			iMoney1Index = UnityEngine.Random.Range(1 * iDivSize, 2 * iDivSize);
			iRuby2Index = UnityEngine.Random.Range(2 * iDivSize, 3 * iDivSize);
			iMoney2Index = UnityEngine.Random.Range(3 * iDivSize, 4 * iDivSize);

			pDataArea[iRuby1Index] = UnityEngine.Random.Range(int.MinValue, int.MaxValue);
			pDataArea[iRuby2Index] = pDataArea[iRuby1Index] ^ iRuby;

			pDataArea[iMoney1Index] = UnityEngine.Random.Range(int.MinValue, int.MaxValue);
			pDataArea[iMoney2Index] = pDataArea[iMoney1Index] ^ iMoney;

			// 메모리 클리어
			iRuby = UnityEngine.Random.Range(int.MinValue, int.MaxValue);
			iMoney = UnityEngine.Random.Range(int.MinValue, int.MaxValue);

			// Set before SaveData, which returns without writing while this is false.
			bDataInitialized = true;

			// Old-format data is saved once in the new format and the old keys are deleted, so
			// later runs read sdata.
			if (bOldType == true) {
				SaveData();

				// 기존 데이터 지움
				PlayerPrefs.DeleteKey("Ruby");
				PlayerPrefs.DeleteKey("Money");
			}

			RandomizeDataArea();
		}

		// 데이터를 PlayerPrefs에 저장함
		void SaveData()
		{
			if (bDataInitialized == false) {
				return;
			}

			System.Collections.Hashtable data = new System.Collections.Hashtable();
			int iRuby = pDataArea[iRuby1Index] ^ pDataArea[iRuby2Index];
			int iMoney = pDataArea[iMoney1Index] ^ pDataArea[iMoney2Index];

			lock (mSDLock) {
				data.Add("ver", 100);
				data.Add("iRuby", iRuby);
				data.Add("iMoney", iMoney);
			}

			string str = Utils.EncryptAES(JSON.JsonEncode(data),false);
			PlayerPrefs.SetString("sdata", str);

			GalsafenDebug.Log("* Save Data : " + iRuby + ", " + iMoney);

			// 메모리 클리어
			iRuby = UnityEngine.Random.Range(int.MinValue, int.MaxValue);
			iMoney = UnityEngine.Random.Range(int.MinValue, int.MaxValue);

			// Slot positions stay fixed after ReadData; only the slot values change here.
			RandomizeDataArea();
		}
	}
}
