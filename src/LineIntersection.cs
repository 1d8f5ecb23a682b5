/*
 * Classifies how segment p11–p12 meets segment p21–p22 by solving both line equations with
 * determinants; the result's Type marks collinear, parallel, crossing inside, at an endpoint or
 * outside, and Pt is filled whenever the lines are not parallel.
 */
using UnityEngine;

public static class LineIntersection{
	public static CrossResultRec Crossing(Vector2 p11, Vector2 p12, Vector2 p21, Vector2 p22){
		CrossResultRec rec = new CrossResultRec();
		float dy12_11 = (p12.y - p11.y);
		float dx21_22 = (p21.x - p22.x);
		float dy21_22 = (p21.y - p22.y);
		float dx12_11 = (p12.x - p11.x);
		float dy21_11 = (p21.y - p11.y);
		float dx21_11 = (p21.x - p11.x);
		
		float delta = dy12_11 * dx21_22 - dy21_22 * dx12_11;
		float ua    = dy12_11 * dx21_11 - dy21_11 * dx12_11;
		float ub	= dy21_11 * dx21_22 - dy21_22 * dx21_11;
		
		//	두 선분이 동일한 선분일 경우.
		if(delta == 0 && ua == 0 && ub==0){
			if(p11.x != p12.x){
				float l11 = Mathf.Min(p11.x, p12.x);
				float l12 = Mathf.Max(p11.x, p12.x);
				float l21 = Mathf.Min(p21.x, p22.x);
				float l22 = Mathf.Max(p21.x, p22.x);
				if(l11 >= l22 || l12 <= l21){
					rec.Type = CrossType.OutBounds;
					return rec;
				}
			}
			else if(p11.y != p12.y){
				float l11 = Mathf.Min(p11.y, p12.y);
				float l12 = Mathf.Max(p11.y, p12.y);
				float l21 = Mathf.Min(p21.y, p22.y);
				float l22 = Mathf.Max(p21.y, p22.y);
				if(l11 >= l22 || l12 <= l21){
					rec.Type = CrossType.OutBounds;
					return rec;
				}
			}

			rec.Type = CrossType.SameLine;
			return rec;
		}
		
		//	두선분의 교차점이 없는 경우, (평행한 경우)
		if(delta == 0){
			rec.Type = CrossType.Parallel;
			return rec;
		}

		// alpha is the position along p21–p22 and beta along p11–p12; e.g. (0,0)-(2,0) against
		// (1,-1)-(1,1) gives delta 4, ua 2, ub 2, so both are 0.5 and Pt is (1,0).
		float alpha = ua / delta;
		float beta = ub / delta;
		rec.Pt.x = p11.x + (p12.x - p11.x) * beta;
		rec.Pt.y = p11.y + (p12.y - p11.y) * beta;
		
		// An exact 0 or 1 means an endpoint lies on the other segment.
		if(0 <= alpha && alpha <= 1 && 0 <= beta && beta <= 1){
			rec.Type = (alpha == 0 || alpha == 1 || beta == 0 || beta==1) ? 
				CrossType.OnBounds : 
				CrossType.InBounds;
		}
		else{
			rec.Type = CrossType.OutBounds;
		}		
		return rec;
	}
}
