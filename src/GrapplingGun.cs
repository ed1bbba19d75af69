/*
 * Ties the player to a node by rope while one is selected. node components call SelectNode and
 * DeselectedNode, and every Update NodeBehavior acts on the current selection. With nothing
 * selected it re-enables the Player's FlyingJump and hides the rope. Otherwise it enables the
 * DistanceJoint2D and LineRenderer, links the joint to the node's Rigidbody2D, disables FlyingJump
 * and redraws the line from firePoint to the node. Start expects both components on this object.
 */
using UnityEngine;

public class GrapplingGun : MonoBehaviour
{
    public GameObject Player;
    private LineRenderer linerend;
    private DistanceJoint2D distance;

    private node SelectedNode;
    public Transform firePoint;
    public Animator GrapplerAnim;

    [Header("Rig")]
    private Rigidbody2D rigidBody;
    private AudioSource AudioSourceS;
    // Use this for initialization
    void Start()
    {
        rigidBody = GetComponent<Rigidbody2D>();
        linerend = GetComponent<LineRenderer>();
        distance = GetComponent<DistanceJoint2D>();

        distance.enabled = false;
        linerend.enabled = false;

        SelectedNode = null;

    }
    // Update is called once per frame
    void Update()
    {
        NodeBehavior();
    }

    public void SelectNode(node node)
    {
        SelectedNode = node;
    }

    public void DeselectedNode()
    {
        SelectedNode = null;
    }

    private void NodeBehavior()
    {
        //Make sure selected node is not null
        if (SelectedNode == null)
        {
            Player.GetComponent<FlyingJump>().enabled = true;
            linerend.enabled = false;
            distance.enabled = false;
            return;
        }

            // This is set on every frame the node stays selected, not only when the rope attaches.
            GrapplerAnim.SetTrigger("IsGrapling");

            //turn on LineRenderer
            linerend.enabled = true;
            distance.enabled = true;

            Player.GetComponent<FlyingJump>().enabled = false;
            // Reassigned each frame, so selecting another node moves the joint on the next Update.
            distance.connectedBody = SelectedNode.GetComponent<Rigidbody2D>();

            //update LineRenderer if node isnt null
            if (SelectedNode != null)
            {
                linerend.SetPosition(0, firePoint.transform.position);
                linerend.SetPosition(1, SelectedNode.transform.position);
         }
       

    }
}
