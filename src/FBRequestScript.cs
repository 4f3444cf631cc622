/*
 * Represents one incoming Facebook app request shown as a UI item. Parse fills the sender,
 * message, id and date, and decodes the request's "data" JSON into cRequestData_. IsInviteRequest,
 * OnClicked, OnDeleteComplete and the reply methods all read from cRequestData_, so Parse must run
 * first. A click deletes the request through the Graph API. Only after a successful delete does
 * OnDeleteComplete grant an item or send a reply request, ask the root FacebookScript to drop this
 * item, and destroy the object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Facebook;

public class FBRequestScript : MonoBehaviour
{
    protected GameObject cRoot_;
    protected string sRequestKey_ = string.Empty;
    protected string sSenderID_ = string.Empty;
    protected string sSenderName_ = string.Empty;
    protected string sMessage_ = string.Empty;
    protected string sData_ = string.Empty;
    /// <summary>
    /// Holds UtcNow until Parse replaces it with the request's created_time.
    /// </summary>
    protected DateTime cRequestDate_ = DateTime.UtcNow;

    protected tk2dTextMesh cTextMesh_;
    protected SysFontText cRequestText_;
    protected bool bFinishPictureSetting_ = false;

    /// <summary>
    /// Decoded "data" payload with the keys RequestType, ObjectType and Value; it is null until
    /// Parse runs, and indexing it then throws.
    /// </summary>
    protected Dictionary<string, object> cRequestData_;

    public bool IsFinishPictureSetting()
    {
        return bFinishPictureSetting_;
    }
    

    public string GetRequestKey()
    {
        return sRequestKey_;
    }

    public string GetSenderID()
    {
        return sSenderID_;
    }

    public string GetSenderName()
    {
        return sSenderName_;
    }


    public string GetMessage()
    {
        return sMessage_;
    }
    
    public DateTime GetDate()
    {
        return cRequestDate_;
    }

	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {	
	}

    void Awake()
    {
        cTextMesh_ = transform.Find("RequestText").gameObject.GetComponent<tk2dTextMesh>();
        cRequestText_ = transform.Find("RequestText2/Text").gameObject.GetComponent<SysFontText>();
    }

    public void Parse(GameObject cRoot, Dictionary<string, object> cData)
    {
        cRoot_ = cRoot;
        // DateTime.Parse throws if the created_time string is not in a parseable format.
        cRequestDate_ = DateTime.Parse(cData["created_time"].ToString());

        // The "as" cast yields null if "from" is not a dictionary, and indexing it on the next
        // line then throws.
        Dictionary<string, object> cFrom = cData["from"] as Dictionary<string, object>;
        sSenderID_ = cFrom["id"].ToString();
        sSenderName_ = cFrom["name"].ToString();

        sMessage_ = cData["message"].ToString();
        sRequestKey_ = cData["id"].ToString();

        // The "data" field is itself a JSON string, so it is deserialized a second time here.
        cRequestData_ = Facebook.MiniJSON.Json.Deserialize(cData["data"].ToString()) as Dictionary<string, object>;

        // These checks guard against Awake having found the child objects without the expected
        // components.
        if(cTextMesh_ != null)
        {
            cTextMesh_.text = sMessage_;
        }
        if(cRequestText_ != null)
        {
            cRequestText_.Text = sMessage_;
        }
    }

    public bool IsInviteRequest()
    {
        // Enum.Parse accepts a member name or a numeric string and throws for anything else.
        FacebookScript.RequestType eRequestType = (FacebookScript.RequestType)Enum.Parse(typeof(FacebookScript.RequestType), cRequestData_["RequestType"].ToString());
        if( eRequestType == FacebookScript.RequestType.eInvite )
        {
            return true;
        }
        return false;
    }

    public bool IsOutDated()
    {
        // The int cast truncates whole days: 7.9 days gives 7, which is not outdated; only 8 or
        // more counts as outdated.
        int iTimeDistance = (int)BraroRa.Time.GetCurrentUTC().Subtract(cRequestDate_.ToUniversalTime()).TotalDays;
        if(iTimeDistance > 7)
            return true;

        return false;
    }

    public void DeleteThis()
    {
        // Sends the delete without a callback and destroys the object at once, without calling
        // RemoveRequest on the root.
        FB.API(string.Format("/{0}", sRequestKey_), HttpMethod.DELETE);
        UnityEngine.Object.Destroy(this.gameObject);
    }

    public DateTime GetRequestDate()
    {
        return cRequestDate_;
    }

    public void FinishPictureSetting()
    {
        bFinishPictureSetting_ = true;
    }

    void OnClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        FacebookScript.RequestType eRequestType = (FacebookScript.RequestType)Enum.Parse(typeof(FacebookScript.RequestType), cRequestData_["RequestType"].ToString());
        
        // A send request needs room for one ruby. If the root refuses, an alert opens and the
        // request is kept; without a root, the click does nothing.
        if(eRequestType == FacebookScript.RequestType.eSend)
        {
            if(cRoot_ != null)
            {
                if(cRoot_.GetComponent<FacebookScript>().CheckEnableToReceiveRuby(1, true) == false)
                {
                    cRoot_.GetComponent<FacebookScript>().OpenRubyAlertPopup();
                    return;
                }
            }
            else
                return;
        }

        // The request is deleted first; the reward or reply in OnDeleteComplete happens only when
        // the delete succeeds.
        FB.API(string.Format("/{0}", sRequestKey_), HttpMethod.DELETE, OnDeleteComplete);
    }

    void OnDeleteComplete(FBResult cResult)
    {
        Debug.Log("Delete complete");

        bool bSuccess = false;
        string sMsg = string.Empty;

        // An error takes precedence, and an empty response text also counts as failure.
        if(!String.IsNullOrEmpty(cResult.Error))
        {
            sMsg = "Error Response:\n" + cResult.Error;
        }
        else if(!String.IsNullOrEmpty(cResult.Text))
        {
            sMsg = "Success Response:\n" + cResult.Text;
            bSuccess = true;
        }
        else
        {
            sMsg = "Empty Response\n";
        }
        Debug.Log(sMsg);

        if(bSuccess == false)
            return;

        FacebookScript.RequestType eRequestType = (FacebookScript.RequestType)Enum.Parse(typeof(FacebookScript.RequestType), cRequestData_["RequestType"].ToString());;
        // eSend and eResponseKey grant an item, eAskFor replies with a ruby send, and eRequestKey
        // replies with a key response; other types are only removed.
        switch(eRequestType)
        {
            case FacebookScript.RequestType.eSend:
            {
                GetItem();
            }
            break;

            case FacebookScript.RequestType.eAskFor:
            {
                SendRubyResponse();
            }
            break;

            case FacebookScript.RequestType.eRequestKey:
            {
                SendKeyResponse();
            }
            break;

            case FacebookScript.RequestType.eResponseKey:
            {
                GetItem();
            }
            break;
        }

        // The root removes this item before Destroy, which takes effect at the end of the frame.
        if(cRoot_ != null)
        {
            cRoot_.GetComponent<FacebookScript>().RemoveRequest(this.gameObject);
        }
        UnityEngine.Object.Destroy(this.gameObject);
    }

    void GetItem()
    {
        FacebookScript.ObjectType eObjectType = (FacebookScript.ObjectType)Enum.Parse(typeof(FacebookScript.ObjectType), cRequestData_["ObjectType"].ToString());;
        switch(eObjectType)
        {
            case FacebookScript.ObjectType.eRuby:
            {
                int iValue = 1;
                // One ruby is credited only when a root exists and its check passes.
                if( cRoot_ != null && cRoot_.GetComponent<FacebookScript>().CheckEnableToReceiveRuby(iValue, false) )
                {
                    MonoSingleton<RubyInfo>.inst.FastRubyChange(iValue, false, string.Empty, string.Empty);
                    MonoSingleton<RubyInfo>.inst.RubyMove(iValue, transform.position, new Vector3(2.0f, 19.0f, -10.0f));                
                }
            }
            break;

            case FacebookScript.ObjectType.eKey:
            {
                // The key count comes from the payload's Value field and is passed to AddStageKey
                // with 1.
                int iValue = Convert.ToInt32(cRequestData_["Value"].ToString());
                MonoSingleton<DataSave>.inst.AddStageKey(iValue, 1);
            }
            break;
        }
    }

    void SendRubyResponse()
    {
        // The reply payload is marked eSend, keeps the original ObjectType and sets Value to 1,
        // then is serialized into the data of a new request to the sender.
        Dictionary<string, object> cRequestData = new Dictionary<string, object>();
        cRequestData.Add("RequestType", FacebookScript.RequestType.eSend);
        cRequestData.Add("ObjectType", cRequestData_["ObjectType"]);
        cRequestData.Add("Value", 1);
        string sData = Facebook.MiniJSON.Json.Serialize(cRequestData);

        List<string> listIDs = new List<string> ();
        listIDs.Add(sSenderID_);

        string sMsg = BraroRa.Lang.Get("RESPONSE_SEND");
        string sTitle = BraroRa.Lang.Get("SEND_MENU");

        FB.AppRequest(sMsg, listIDs.ToArray(), null, null, null, sData, sTitle, null);
    }

    void SendKeyResponse()
    {
        // Echoes the requested value in the reply payload and formats it into the message and
        // title.
        int iValue = Convert.ToInt32(cRequestData_["Value"].ToString());
        Dictionary<string, object> cRequestData = new Dictionary<string, object>();
        cRequestData.Add("RequestType", FacebookScript.RequestType.eResponseKey);
        cRequestData.Add("ObjectType", FacebookScript.ObjectType.eKey);
        cRequestData.Add("Value", iValue);
        string sData = Facebook.MiniJSON.Json.Serialize(cRequestData);

        List<string> listIDs = new List<string> ();
        listIDs.Add(sSenderID_);

        string sMsg = string.Format(BraroRa.Lang.Get("RESPONSE_KEY_MSG"), iValue);;
        string sTitle = string.Format(BraroRa.Lang.Get("RESPONSE_KEY_TITLE"), iValue);

        FB.AppRequest(sMsg, listIDs.ToArray(), null, null, null, sData, sTitle, null);
    }
}
