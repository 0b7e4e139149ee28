/*
 * Moves a draggable tool sprite back to where it started, using the NGUI UIDragObject and
 * TweenPosition components and a shared SoundManager. Start records the starting local position.
 * Update turns dragging off while HomeButtonPanel is active in the hierarchy.
 * IncreaseTheLayerSortingOrder raises the sprite to sorting order 8 and enlarges it.
 * ReleaseAndReposition shrinks it to a resting scale chosen by object name, stops the second audio
 * source for most tools, tweens it back over 0.7 s, and restores order 5 half a second later.
 */
using UnityEngine;

public class MovementOfToolsFirst : MonoBehaviour {
	
	 private Vector3 initialPos;
	 private Vector3 finalPos;
	 private float MousePositionOffsetZ;
     public GameObject HomeButtonPanel;
     private bool checkForReleaseOfTouch;
     private TheActualGameplayOnToolsFirst toolOfGameplay;
     private int countCheckForInstantiatingTutorialOnceOnly;
     private bool anotherCheck;



	// Use this for initialization
	void Start () {

     // Recorded once, in the parent's local space. Every return tween in ReleaseAndReposition ends
     // here, so moving the object by other means later does not change where it goes back to.
     initialPos = transform.localPosition;
     
	
	}

  /// <summary>
  /// Sets the flag that OnTriggerStayDontUSE checks before its one-time branch.
  /// </summary>
  public void whenDraggingThisGameobject() {
    checkForReleaseOfTouch = true; 
  }
	// Update is called once per frame
	void Update () {

      // Runs every frame, so dragging stops on the frame after HomeButtonPanel becomes active and
      // resumes once the panel is hidden. The object must have a UIDragObject, or reading its
      // enabled flag throws.
      if (HomeButtonPanel.activeInHierarchy)
      {
          gameObject.GetComponent<UIDragObject>().enabled = false;
      }
      else
      {
          gameObject.GetComponent<UIDragObject>().enabled = true;
      }


      

	}

    void OnTriggerStayDontUSE()
    {

      if ((checkForReleaseOfTouch) && (countCheckForInstantiatingTutorialOnceOnly == 0) )
      {
        anotherCheck = false;
        Debug.Log(gameObject.name);
        if (gameObject.name == "IcePack")
        {
        

        }else if (gameObject.name == "Syringe")
      {
        

       }else if (gameObject.name == "Tweezer")
       {
      

       }else if (gameObject.name == "FootRoller")
      {
        

       }else if (gameObject.name == "MedSpray")
      {
     

       }else if (gameObject.name == "TweezerGlass")
           {


           } else if (gameObject.name == "MedSprayGlass")
      {


      }else if (gameObject.name == "TweezerCottonGlass")
      {


      }else if (gameObject.name == "SurgicalNeedleGlass")
      {


      }else if (gameObject.name == "CornRemoverGlass")
      {


      }else if (gameObject.name == "TweezerNail")
      {


      }else if (gameObject.name == "FootRollerNail")
      {


      }else if (gameObject.name == "TweezerCottonNail")
      {


      }else if (gameObject.name == "MedSprayNail")
      {


      }else if (gameObject.name == "BandAidNail")
      {


      }


      countCheckForInstantiatingTutorialOnceOnly++;


      }


      }


      /// <summary>
      /// Called by Invoke 0.2 s after ReleaseAndReposition has already cleared and stopped the
      /// shared second audio source. Doing it again also removes a clip set on that source in the
      /// meantime.
      /// </summary>
      private void stopSoundAgainIfNotStoppedBefore()
      {
        SoundManager.instance.audioSource2.clip = null;
        SoundManager.instance.audioSource2.Stop();
      }


	public void ReleaseAndReposition() {

        // While HomeButtonPanel is open nothing happens: there is no rescale, no sound change and
        // no tween, so the tool stays where it is.
        if (HomeButtonPanel.activeInHierarchy)
        {


            return;

        }else if (gameObject.name == "IcePack")
        {

          
          
          
          // Each branch sets the resting scale for one tool name, with z set to 0. A name not
          // listed keeps its current scale, for example the 80 x 70 size set when it was lifted.
          gameObject.transform.localScale = new Vector3(55, 50, 0);
          


        }else if (gameObject.name == "Syringe")
      {
        
 
      
     
        gameObject.transform.localScale = new Vector3(60, 55, 0f);

       }else if (gameObject.name == "Tweezer")
       {
      
        
        
        gameObject.transform.localScale = new Vector3(60, 50, 0);

       }else if (gameObject.name == "FootRoller")
      {
        
      
        
        gameObject.transform.localScale = new Vector3(60, 55, 0f);

       }else if (gameObject.name == "MedSpray")
      {
     
     

        gameObject.transform.localScale = new Vector3(60, 50, 0f);

       }else if (gameObject.name == "TweezerGlass")
           {

            gameObject.transform.localScale = new Vector3(55, 50, 0f);

           } else if (gameObject.name == "MedSprayGlass")
      {
    
  
        
        gameObject.transform.localScale = new Vector3(60, 55, 0f);

      }else if (gameObject.name == "TweezerCottonGlass")
      {

        
     
        
        gameObject.transform.localScale = new Vector3(70, 60, 0f);

      }else if (gameObject.name == "SurgicalNeedleGlass")
      {

       
        
        
        gameObject.transform.localScale = new Vector3(60, 55, 0f);

      }else if (gameObject.name == "CornRemoverGlass")
      {

   
    
        
        gameObject.transform.localScale = new Vector3(60, 50, 0f);

      }else if (gameObject.name == "TweezerNail")
      {

        
     
       
        gameObject.transform.localScale = new Vector3(60, 50, 0f);

      }else if (gameObject.name == "FootRollerNail")
      {

       

        gameObject.transform.localScale = new Vector3(60, 55, 0f);

      }else if (gameObject.name == "TweezerCottonNail")
      {

        
     
       
        gameObject.transform.localScale = new Vector3(70, 60, 0f);

      }else if (gameObject.name == "MedSprayNail")
      {

       
        
        gameObject.transform.localScale = new Vector3(60, 55, 0f);

      }else if (gameObject.name == "BandAidNail")
      {

        
  
        
        gameObject.transform.localScale = new Vector3(60, 50, 0f);



      }





      anotherCheck = true;

      
      // These names leave the second audio source playing after release. FungusCleaner appears
      // only here and has no scale branch above.
      if ((gameObject.name == "FungusCleaner") || (gameObject.name == "FootRoller") || (gameObject.name == "Syringe") || 
          (gameObject.name == "Tweezer"))
      {
        //instantiated melee effect sound, and that sound should be playing even on release
      }
      else
      {
        SoundManager.instance.audioSource2.clip = null;
        SoundManager.instance.audioSource2.Stop();

        Invoke("stopSoundAgainIfNotStoppedBefore", 0.2f);
      }

      // The order goes back to 5 after 0.5 s, inside the 0.7 s tween. The sprite therefore keeps
      // order 8 for most of its way back.
      Invoke("RefreshSortingOrderLikePreviousItUsedToBe", 0.5f);


      finalPos = transform.localPosition;


      
      // The tween runs from where the drag left the object back to initialPos. ResetToBeginning is
      // called before the new from and to values are set, and Play then starts the move.
      gameObject.GetComponent<TweenPosition>().duration = 0.7f;
      gameObject.GetComponent<TweenPosition>().ResetToBeginning();

      gameObject.GetComponent<TweenPosition>().from = finalPos;
      gameObject.GetComponent<TweenPosition>().to = initialPos;
      

      gameObject.GetComponent<TweenPosition>().Play();
	
	}


    public void ReleaseAndRepositionAfterTime()
    {

  

    }


	/// <summary>
	/// Lifts the sprite to sorting order 8 and enlarges it: IcePack goes to 65 x 60 and any other
	/// name to 80 x 70. Nothing happens while HomeButtonPanel is active.
	/// </summary>
	public void IncreaseTheLayerSortingOrder () {

        if (HomeButtonPanel.activeInHierarchy)
        {


            return;

        }

		    GetComponent<SpriteRenderer>().sortingOrder = 8;

        if (gameObject.name == "IcePack")
        {

          
          
          
          gameObject.transform.localScale = new Vector3(65, 60, 0);
        }else
        {
        gameObject.transform.localScale = new Vector3(80, 70, 0);

        }

		
	}



    private void RefreshSortingOrderLikePreviousItUsedToBe()
    {


        // Resting sorting order, three below the 8 used while the tool is lifted.
        GetComponent<SpriteRenderer>().sortingOrder = 5;


    }
}
