using UnityEngine;
/// <summary>
/// Chooses whether a cloud's flow direction switches or stays the same.
/// </summary>
public enum eCloudFlowBehavior {
	SwitchLeftRight, 	// Flow left or right, depends on the settings and switch it
	FlowTheSameWay 		// Always flow left or right, depends on the settings
};

/// <summary>
/// Unity saves enum fields by their integer value, so add new members at the end to keep saved
/// settings meaning the same.
/// </summary>
public enum eMoveMethod {
	LeftRight,	            // Default method that move the cloud from left to right or right to left				
	UpDown,					// Move the cloud from up to down or down to up				
	CircularXY_Clockwise,	// Circular XY (clockwise direction)	
	CircularXY_CounterClockwise,	// Circular XY (counter clockwise direction)
	CircularXZ_Clockwise,	// Circular XZ (clockwise direction)
	CircularXZ_CounterClockwise,	// Circular XZ (counter clockwise direction)	
	CircularYZ_Clockwise,	// Circular YZ (clockwise direction)
	CircularYZ_CounterClockwise	// Circular YZ (counter clockwise direction)
};
