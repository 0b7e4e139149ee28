/*
 * Gives a second set of tools the same drag-and-return behaviour, with two layer schemes. Start
 * stores the local start position, and Update disables the NGUI UIDragObject while HomeButtonPanel
 * is active. IncreaseTheLayerSortingOrder lifts ordinary tools to order 5, while
 * IncreaseTheLayerSortingOrderSecond lifts the bone, plate and vacuum-pipe items to order 9, and
 * both enlarge known names. ReleaseAndReposition shrinks the object to a resting scale by name,
 * stops the second audio source unless the tool is Ointment or BandageRoll, and tweens it back
 * over 0.7 s. After 0.5 s it restores order 4 or 8, depending on which scheme the name belongs to.
 */
using UnityEngine;

public class MovementOfToolsSecond : MonoBehaviour
{

	
	 private Vector3 initialPos;
	 private Vector3 finalPos;
	 private float MousePositionOffsetZ;
     public GameObject HomeButtonPanel;
     private bool checkForReleaseOfTouch;
     private TheActualGameplayOnToolsSecond toolOfGameplay;
     private int countCheckForInstantiatingTutorialOnceOnly;
     private bool anotherCheck;



	
	// Use this for initialization
	void Start () {

     // Recorded once at scene start. A release that is not blocked by HomeButtonPanel sends the
     // object back to this local position, even if other code has moved it since.
     initialPos = transform.localPosition;
     
	
	}



   /// <summary>
   /// Sets the flag that OnTriggerStayDontUSE checks before its one-time branch.
   /// </summary>
   public void whenDraggingThisGameobject() {
    checkForReleaseOfTouch = true;
   
   }



	
	// Update is called once per frame
	void Update ()
    {

      // Checked every frame, so dragging is blocked on the frame after HomeButtonPanel becomes
      // active and allowed again once it is hidden. A missing UIDragObject would make this line
      // throw on every frame.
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

      if ((checkForReleaseOfTouch) && (countCheckForInstantiatingTutorialOnceOnly == 0))
      {

        anotherCheck = false;

        Debug.Log(gameObject.name);
        if (gameObject.name == "WaterShower")
        {


       }else if (gameObject.name == "Scissor")
      {


       }else if (gameObject.name == "Ointment")
       {


       }else if (gameObject.name == "BandageRoll")
      {


       }else if (gameObject.name == "BandAid")
      {


       }else if (gameObject.name == "BoneOintment")
           {


           } else if (gameObject.name == "BonePlate")
      {


      }else if (gameObject.name == "TweezerCottonSwell")
      {


      }else if (gameObject.name == "KnifeSwell")
      {


      }else if (gameObject.name == "SurgicalNeedleSwell")
      {


      }else if (gameObject.name == "BandageRollSwell")
      {


      }else if (gameObject.name == "IcePackSwell")
      {


      }else if (gameObject.name == "xraymachineSwell")
      {


      }else if (gameObject.name == "VaccumPipeSwell")
      {


      }else if (gameObject.name == "BoneOintmentSwell")
      {


      }else if (gameObject.name == "XrayMachineBug")
      {


      }else if (gameObject.name == "IcePackBug")
      {


      }else if (gameObject.name == "TweezerCottonBug")
      {


      }else if (gameObject.name == "VaccumBug")
      {


      }else if (gameObject.name == "SurgicalNeedleBug")
      {


      }else if (gameObject.name == "BoneOintmentBug")
      {


      }else if (gameObject.name == "BonePlateBug")
      {


      }


      countCheckForInstantiatingTutorialOnceOnly++;


      }


      }



    /// <summary>
    /// Invoked 0.2 s after release. It clears and stops the shared second audio source a second
    /// time, which also removes a clip assigned to it after the first stop.
    /// </summary>
    private void stopSoundAgainIfNotStoppedBefore()
    {
        SoundManager.instance.audioSource2.clip = null;
        SoundManager.instance.audioSource2.Stop();
    }

	public void ReleaseAndReposition() {

        // With HomeButtonPanel open, the method returns at once: no resize, no sound change and no
        // tween, so the tool stays where it was dropped.
        if (HomeButtonPanel.activeInHierarchy)
        {


            return;

        }else if (gameObject.name == "WaterShower")
        {

            
            // Resting scales use two size ranges. Most names use values from 25 to 100, while
            // BoneOintment, BonePlate, VaccumPipeSwell, BoneOintmentSwell, BoneOintmentBug and
            // BonePlateBug use values near 1. Names with no branch, such as xraymachineSwell and
            // XrayMachineBug, keep whatever scale they had.
            gameObject.transform.localScale = new Vector3(25, 20, 0);
            


        }else if (gameObject.name == "Scissor")
      {
        
       

        gameObject.transform.localScale = new Vector3(100, 60, 0);

       }else if (gameObject.name == "BandageRoll")
       {
      
       
        gameObject.transform.localScale = new Vector3(60, 50, 0);

       }else if (gameObject.name == "Ointment")
      {
        
        

        gameObject.transform.localScale = new Vector3(55, 50, 0);

       }else if (gameObject.name == "BandAid")
      {
     
     
      
        
        // BandAid rests at 60 x 60 and is held at 70 x 80, so when lifted its height grows by 20
        // and its width by 10.
        gameObject.transform.localScale = new Vector3(60, 60, 0);

       }else if (gameObject.name == "BoneOintment")
           {

         

            gameObject.transform.localScale = new Vector3(1, 1, 0);

           } else if (gameObject.name == "BonePlate")
      {

         

            gameObject.transform.localScale = new Vector3(1, 0.8f, 0);

      }else if (gameObject.name == "TweezerCottonSwell")
      {

        

         gameObject.transform.localScale = new Vector3(45, 35, 0);

      }else if (gameObject.name == "KnifeSwell")
      {

        

       gameObject.transform.localScale = new Vector3(55, 55, 0);

      }else if (gameObject.name == "SurgicalNeedleSwell")
      {

       

        gameObject.transform.localScale = new Vector3(55, 65, 0);

      }else if (gameObject.name == "BandageRollSwell")
      {

     

       gameObject.transform.localScale = new Vector3(60, 55, 0);

      }else if (gameObject.name == "IcePackSwell")
      {

    
     
        gameObject.transform.localScale = new Vector3(60, 50, 0);

      }else if (gameObject.name == "VaccumPipeSwell")
      {

     
      

        gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0);

      }else if (gameObject.name == "BoneOintmentSwell")
      {

      

            gameObject.transform.localScale = new Vector3(1, 1, 0);

      }else if (gameObject.name == "IcePackBug")
      {

      
     
     

      gameObject.transform.localScale = new Vector3(60, 50, 0);

       }else if (gameObject.name == "TweezerCottonBug")
      {

      
     
    

     gameObject.transform.localScale = new Vector3(70, 60, 0);

       }else if (gameObject.name == "VaccumBug")
      {


        
       

        gameObject.transform.localScale = new Vector3(40, 40, 0);
        



      }else if (gameObject.name == "SurgicalNeedleBug")
      {

      

     
     gameObject.transform.localScale = new Vector3(60, 60, 0);

      }else if (gameObject.name == "BoneOintmentBug")
      {

     
     

            gameObject.transform.localScale = new Vector3(1, 1, 0);

      }else if (gameObject.name == "BonePlateBug")
      {

      
      

     
     gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0);



      }





      anotherCheck = true;
      
      // Ointment and BandageRoll leave the second audio source running after release. Every other
      // name has that source cleared and stopped now, and again 0.2 s later.
      if ((gameObject.name == "Ointment") || (gameObject.name == "BandageRoll"))
      {
        //instantiated melee effect sound, and that sound should be playing even on release

        

      }
      else
      {
        SoundManager.instance.audioSource2.clip = null;
        SoundManager.instance.audioSource2.Stop();

        Invoke("stopSoundAgainIfNotStoppedBefore", 0.2f);
      }

      // These six names are the ones IncreaseTheLayerSortingOrderSecond lifts to 9, so they fall
      // back to 8. All other names fall back to 4 from the 5 set by IncreaseTheLayerSortingOrder.
      // With a 0.5 s delay and a 0.7 s tween, the lower order applies for the last 0.2 s of the
      // return.
      if ((gameObject.name == "BonePlateBug") || (gameObject.name == "BoneOintmentBug") || (gameObject.name == "VaccumPipeSwell") || (gameObject.name == "BoneOintmentSwell") ||  (gameObject.name == "BoneOintment") || (gameObject.name == "BonePlate"))
      {

          Invoke("RefreshSortingOrderLikePreviousItUsedToBeSecond", 0.5f);
      }else
      {
      Invoke("RefreshSortingOrderLikePreviousItUsedToBe", 0.5f);

      }


      // The tween starts from wherever the drag left the object. ResetToBeginning runs before the
      // new from and to values are set, and Play then moves the object back to initialPos over 0.7
      // s.
      finalPos = transform.localPosition;


      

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
    /// Lifts ordinary tools to sorting order 5, one above the resting 4, and enlarges the listed
    /// names, for example Scissor from its resting 100 x 60 to 120 x 90. Names without a branch,
    /// including the six bone and pipe items, get the new order but keep their scale.
    /// </summary>
    public void IncreaseTheLayerSortingOrder()
    {

        // Nothing changes while HomeButtonPanel is active, just as Update stops dragging at that
        // time.
        if (HomeButtonPanel.activeInHierarchy)
        {


            return;

        }

        GetComponent<SpriteRenderer>().sortingOrder = 5;

        if (gameObject.name == "WaterShower")
        {

            
            gameObject.transform.localScale = new Vector3(35, 25, 0);
            


        }
        else if (gameObject.name == "Scissor")
        {



            gameObject.transform.localScale = new Vector3(120, 90, 0);
   
           
        }
        else if ((gameObject.name == "BandageRoll") || (gameObject.name == "Ointment"))
        {



            gameObject.transform.localScale = new Vector3(80, 70, 0);
         
        }
        else if (gameObject.name == "BandAid")
        {



            gameObject.transform.localScale = new Vector3(70, 80, 0);
     
         
        }
        else if (gameObject.name == "TweezerCottonSwell")
        {



            gameObject.transform.localScale = new Vector3(65, 55, 0);
       
       
        }
        else if (gameObject.name == "KnifeSwell")
        {



            gameObject.transform.localScale = new Vector3(75, 75, 0);
   
           
        }
        else if (gameObject.name == "SurgicalNeedleSwell")
        {



            gameObject.transform.localScale = new Vector3(75, 85, 0);
    
            
        }
        else if (gameObject.name == "BandageRollSwell")
        {



            gameObject.transform.localScale = new Vector3(75, 70, 0);
      
       
        }
        else if (gameObject.name == "IcePackSwell")
        {



            gameObject.transform.localScale = new Vector3(80, 70, 0);
         
         
        }
        else if (gameObject.name == "IcePackBug")
        {



            gameObject.transform.localScale = new Vector3(80, 70, 0);
   
        
        }
        else if (gameObject.name == "TweezerCottonBug")
        {



            gameObject.transform.localScale = new Vector3(80, 80, 0);
    
       
        }
        else if (gameObject.name == "VaccumBug")
        {



            gameObject.transform.localScale = new Vector3(50, 50, 0);
            



        }
        else if (gameObject.name == "SurgicalNeedleBug")
        {



            gameObject.transform.localScale = new Vector3(80, 80, 0);
  
        
        }

		
	}

    /// <summary>
    /// Used for the six items whose scales sit near 1. It sets sorting order 9 and enlarges them,
    /// for example BoneOintmentBug from its resting 1 x 1 to 1.4 x 1.4. ReleaseAndReposition later
    /// restores order 8 for these names rather than 4.
    /// </summary>
    public void IncreaseTheLayerSortingOrderSecond()
    {

        if (HomeButtonPanel.activeInHierarchy)
        {


            return;

        }

        GetComponent<SpriteRenderer>().sortingOrder = 9;

        if (gameObject.name == "BoneOintment")
        {

            gameObject.transform.localScale = new Vector3(1.2f, 1.2f, 0);
            


        }
        else if (gameObject.name == "BonePlate")
        {

            gameObject.transform.localScale = new Vector3(1.2f, 1, 0);


        }
        else if (gameObject.name == "VaccumPipeSwell")
        {



            gameObject.transform.localScale = new Vector3(1, 1, 0);



        }
        else if (gameObject.name == "BoneOintmentSwell")
        {



            gameObject.transform.localScale = new Vector3(1.2f, 1.2f, 0);



        }
        else if (gameObject.name == "BoneOintmentBug")
        {



            gameObject.transform.localScale = new Vector3(1.4f, 1.4f, 0);



        }
        else if (gameObject.name == "BonePlateBug")
        {



            gameObject.transform.localScale = new Vector3(1.2f, 1.2f, 0);



        }

		
	}


        private void RefreshSortingOrderLikePreviousItUsedToBe()
        {


            // Resting order for ordinary tools, one below the 5 set while they are held.
            GetComponent<SpriteRenderer>().sortingOrder = 4;


        }

        private void RefreshSortingOrderLikePreviousItUsedToBeSecond()
        {


            // Resting order for the bone, plate and pipe items, one below the 9 set by
            // IncreaseTheLayerSortingOrderSecond.
            GetComponent<SpriteRenderer>().sortingOrder = 8;


        }
}
