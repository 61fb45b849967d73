/*
 * On Awake, sets each material's render queue from m_queues by index, stopping at whichever array
 * is shorter.
 */
using UnityEngine;

public class setRenderQueue : MonoBehaviour{
	 [SerializeField]
	 protected int[] m_queues = { 3000 };

	 protected void Awake(){
		  Material[] mats = renderer.materials;
		  for( int i = 0; i < mats.Length && i < m_queues.Length; ++i ){
			   mats[i].renderQueue = m_queues[i];
		  }
	 }
}
