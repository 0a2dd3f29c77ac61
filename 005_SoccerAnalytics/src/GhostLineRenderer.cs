/*
 * Draws a faded polyline through a LineRenderer on the same object and fades its alpha in and out
 * over frames. Callers pass points with SetData, or store them with CacheData and apply them later
 * with SetCachedData. Show sizes the texture tiling from the current points and starts the
 * fade-in. Hide starts a fade-out that ends by switching off both this component and the renderer,
 * while ClearAndHide drops everything at once.
 */
using UnityEngine;

[RequireComponent(typeof(LineRenderer))]
public class GhostLineRenderer : MonoBehaviour
{
    public float	DesiredShowIntensity = 0.5f;
    public float	ShowSpeed = 3f;

    private LineRenderer	myLineRenderer;
    /// <summary>
    /// The renderer's colours are read once in Awake, and every alpha change rebuilds from them, so
    /// the RGB values never drift.
    /// </summary>
    private Color			startColor;
    private Color			endColor;
    private bool			shouldBeVisible;
    private float			currentAlpha;
    private Vector3[]		cachedPositions;

    /////////////////////////////////////////////

    public void Awake()
    {
        myLineRenderer = GetComponent<LineRenderer>();
        startColor = myLineRenderer.startColor;
        endColor = myLineRenderer.endColor;
        cachedPositions = null;
    }

    public void SetData(Vector3[] positions)
    {
        myLineRenderer.positionCount = positions.Length;
        myLineRenderer.SetPositions( positions );
    }

    public void SetCachedData()
    {
        if(cachedPositions != null)
        {
            SetData(cachedPositions);
        }
    }

    public void CacheData(Vector3[] positions)
    {
        cachedPositions = positions;
    }

    public void Show()
    {
        // Tiling is computed from the points already in the renderer, so SetData or SetCachedData
        // must come before Show for the texture scale to match the line.
        SetTiling();
        shouldBeVisible = true;
        this.enabled = true;
        myLineRenderer.enabled = true;
    }

    public void Hide()
    {
        shouldBeVisible = false;
    }
    public void ClearAndHide()
    {
        shouldBeVisible = false;
        this.enabled = false;
        myLineRenderer.enabled = false;
        myLineRenderer.positionCount = 0;

        // This is an empty array rather than null, so a later SetCachedData still runs and sets
        // the point count to zero.
        cachedPositions = new Vector3[0];

        currentAlpha = 0f;
        myLineRenderer.startColor = new Color( startColor.r, startColor.g, startColor.b, currentAlpha );
        myLineRenderer.endColor = new Color( endColor.r, endColor.g, endColor.b, currentAlpha );
    }
    /////////////////////////////////////////////

    private void SetTiling()
    {
        Vector3[] positions = new Vector3[myLineRenderer.positionCount];
        myLineRenderer.GetPositions( positions );
        int count = positions.Length;

        float distance = 0f;
        for (int i = 1; i < count; i++)
        {
            // Each segment adds its squared length times 10000, so two points 0.01 apart add 1.
            distance += (positions[i] - positions[i - 1]).sqrMagnitude * 10000f;
        }

        float x = distance;
        // This is a cubic in the summed value; for x = 1 it gives a texture scale of about 4.07
        // along the line.
        float scaleX = 3.385773f + 0.6884609f * x - 0.003729076f * (x * x) + 0.000007587512f * (x * x * x);

        myLineRenderer.material.mainTextureScale = new Vector2( scaleX, 1f );
    }

    private void Update()
    {
        if( shouldBeVisible && currentAlpha < DesiredShowIntensity )
        {
            // With ShowSpeed 3 and 0.02 s frames, alpha rises 0.06 per frame, so reaching 0.5
            // takes nine frames, the last one clamped from 0.54.
            currentAlpha += Time.deltaTime * ShowSpeed;

            if( currentAlpha > DesiredShowIntensity )
            {
                currentAlpha = DesiredShowIntensity;
            }

            myLineRenderer.startColor = new Color( startColor.r, startColor.g, startColor.b, currentAlpha );
            myLineRenderer.endColor = new Color( endColor.r, endColor.g, endColor.b, currentAlpha );
        }
        else if( shouldBeVisible == false && currentAlpha > 0f )
        {
            currentAlpha -= Time.deltaTime * ShowSpeed;

            // The component and renderer are switched off only once alpha drops below zero, which
            // also stops Update from running.
            if( currentAlpha < 0f )
            {
                currentAlpha = 0f;
                this.enabled = false;
                myLineRenderer.enabled = false;
            }

            myLineRenderer.startColor = new Color( startColor.r, startColor.g, startColor.b, currentAlpha );
            myLineRenderer.endColor = new Color( endColor.r, endColor.g, endColor.b, currentAlpha );
        }
    }
}
